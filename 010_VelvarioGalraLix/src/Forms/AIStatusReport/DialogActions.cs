/*
 * Lists the results of three dialogs. In each enum NotSet is 0, so a result that was never
 * assigned reads as no choice, and the other two values are the dialog's choices.
 */
namespace Velvario.GalraLix.src.Forms.AIStatusReport
{
    public enum ObCongratulationAfterSaveDialogActions
    {
        NotSet = 0,
        Dismiss = 1,
        GenerateAIStatusReport = 2,
    }

    public enum ObSaveToDrive365AfterScheduleReportDialogActions
    {
        NotSet = 0,
        NotNow = 1,
        SaveAndContinue = 2,
    }

    public enum ObScheduleAfterAIReportSaveDialogActions
    {
        NotSet = 0,
        NoThanks = 1,
        YesSchedule = 2,
    }
}
