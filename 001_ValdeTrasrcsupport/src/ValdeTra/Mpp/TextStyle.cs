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

        public TextStyle()
        {
        }

        /// <summary>
        /// A copy, to be edited without changing the style copied.
        /// </summary>
        public TextStyle(TextStyle style)
        {
            FontName = style.FontName;
            FontSize = style.FontSize;
            color = style.color;
            backColor = style.backColor;
            Bold = style.Bold;
            Italic = style.Italic;
            Underline = style.Underline;
            Strike = style.Strike;
            colorRGB = style.colorRGB;
        }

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

    /// <summary>
    /// A text style given to some cells of some tasks (their own format), not to a kind of text.
    /// </summary>
    public class TextStyleEx : TextStyle
    {
    }
}
