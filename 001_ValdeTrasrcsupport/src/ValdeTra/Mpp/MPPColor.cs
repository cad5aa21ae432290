namespace ValdeTra.Mpp
{
    /// <summary>
    /// A colour kept as one packed ARGB value.
    /// </summary>
    public struct MPPColor
    {
        private readonly int argb;

        private MPPColor(int argb)
        {
            this.argb = argb;
        }

        public static MPPColor FromArgb(int argb)
        {
            return new MPPColor(argb);
        }

        public int ToArgb()
        {
            return argb;
        }
    }

    /// <summary>
    /// A fill: a hatch pattern number drawn in ForeColor over BackColor.
    /// </summary>
    public class MPPBackground
    {
        public MPPColor ForeColor { get; set; }

        public MPPColor BackColor { get; set; }

        public int Pattern { get; set; }
    }
}
