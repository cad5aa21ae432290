using ValdeTra.Mpp;

namespace Velvario.HReports
{
    /// <summary>
    /// The text styles shared by the views and their printed reports.
    /// </summary>
    public static class TextStyles
    {
        /// <summary>
        /// The style last applied to all items at once in the text styles dialog.
        /// </summary>
        public static TextStyle AllStyle { get; set; }
    }
}
