namespace Velvario.Views.AiStatusReport.Models
{
    /// <summary>
    /// The answers to the unsaved changes question.
    /// </summary>
    public enum AiStatusReportDialogActions
    {
        Save,
        DontSave,
        Cancel,
    }
}
