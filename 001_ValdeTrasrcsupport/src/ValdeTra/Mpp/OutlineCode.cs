namespace ValdeTra.Mpp
{
    /// <summary>
    /// An outline code field; its definitions are the values the field's lookup table offers.
    /// </summary>
    public class OutlineCode
    {
        /// <summary>One value of an outline code's lookup table.</summary>
        public class OutlineDefinition
        {
            public string Value { get; set; }
        }
    }
}
