namespace Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements
{
    public enum Alignment
    {
        Left,
        Center,
        Right,
    }

    /// <summary>
    /// Formatting of one table cell; FontSize and colours are kept as the page's CSS strings.
    /// </summary>
    public class TableVisualElementCellFormat
    {
        public int Column { get; set; }

        public int Row { get; set; }

        public bool IsBold { get; set; }

        public bool IsItalic { get; set; }

        public bool IsUnderline { get; set; }

        public string FontName { get; set; }

        public string FontSize { get; set; }

        public string TextColor { get; set; }

        public string BackgroundColor { get; set; }

        public Alignment TextAlignment { get; set; }
    }
}
