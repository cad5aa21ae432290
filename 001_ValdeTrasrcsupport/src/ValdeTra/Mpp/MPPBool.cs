namespace ValdeTra.Mpp
{
    public class MPPBool
    {
        public MPPBool(MPPFile file, bool value)
        {
            Bool = value;
        }

        /// <summary>
        /// A value from text: "true" or "yes" in any case is true, any other text false.
        /// </summary>
        public MPPBool(MPPFile file, string text)
        {
            text = text?.Trim() ?? string.Empty;
            Bool = string.Equals(text, "true", System.StringComparison.OrdinalIgnoreCase) || string.Equals(text, "yes", System.StringComparison.OrdinalIgnoreCase);
        }

        public bool Bool { get; set; }

        public static implicit operator bool(MPPBool value) => value.Bool;
    }
}
