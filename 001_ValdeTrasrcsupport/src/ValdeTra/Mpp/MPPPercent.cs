namespace ValdeTra.Mpp
{
    public class MPPPercent
    {
        public MPPPercent(MPPFile file, decimal percent)
        {
            ParentFile = file;
            Percent = percent;
        }

        public MPPFile ParentFile { get; }

        public decimal Percent { get; set; }
    }
}
