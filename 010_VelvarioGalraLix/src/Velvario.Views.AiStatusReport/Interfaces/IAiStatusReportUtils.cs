namespace Velvario.Views.AiStatusReport.Interfaces
{
    /// <summary>
    /// The user and language the status report page is shown for.
    /// </summary>
    public interface IAiStatusReportUtils
    {
        string GetLanguage();

        bool IsEditor();

        string GetCurrentUserEmail();
    }
}
