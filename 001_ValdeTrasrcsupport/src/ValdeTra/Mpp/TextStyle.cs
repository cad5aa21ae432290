namespace ValdeTra.Mpp
{
    /// <summary>
    /// How one kind of text is drawn: font, size, text and background colours (0xBBGGRR)
    /// and effects.
    /// </summary>
    public class TextStyle
    {
        public string FontName;
        public float FontSize;
        public int color;
        public int backColor;
        public bool Bold;
        public bool Italic;
        public bool Underline;
        public bool Strike;

        /// <summary>
        /// Whether color and backColor are 0xBBGGRR values rather than colour indexes.
        /// </summary>
        public bool colorRGB;

        /// <summary>
        /// Neither bold nor italic.
        /// </summary>
        public bool Regular { get => !Bold && !Italic; set { if (value) { Bold = Italic = false; } } }

        public TextStyle(string fontName, float fontSize, int color, int backColor, int justification, bool bold, bool italic, bool underline, bool strike, bool subscript)
        {
            FontName = fontName;
            FontSize = fontSize;
            this.color = color;
            this.backColor = backColor;
            Bold = bold;
            Italic = italic;
            Underline = underline;
            Strike = strike;
        }
    }
}
