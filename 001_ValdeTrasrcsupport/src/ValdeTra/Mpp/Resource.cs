namespace ValdeTra.Mpp
{
    public class Resource
    {
        public Resource(MPPFile file)
        {
            ParentFile = file;
            Overallocated = new MPPBool(file, false);
        }

        public MPPFile ParentFile { get; }

        public int ID { get; set; }

        public int UniqueID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The most the resource can work at once; 1 is 100%.
        /// </summary>
        public decimal MaxUnits { get; set; } = 1;

        /// <summary>
        /// Set by CalculateProject when its assignments overlap by more than MaxUnits.
        /// </summary>
        public MPPBool Overallocated { get; set; }
    }
}
