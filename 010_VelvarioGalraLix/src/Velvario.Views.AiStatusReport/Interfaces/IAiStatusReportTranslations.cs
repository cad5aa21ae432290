namespace Velvario.Views.AiStatusReport.Interfaces
{
    /// <summary>
    /// The program's texts in its language, for the status report page.
    /// </summary>
    public interface IAiStatusReportTranslations
    {
        /// <summary>
        /// Null when the language has no text for the key.
        /// </summary>
        string GetTranslationByKey(string key);
    }
}
