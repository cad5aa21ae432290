namespace Velvario.GalraLix.Forms
{
    /// <summary>
    /// Why the Alert dialog is shown: a task would start on a non-working day, finish on one, or
    /// start before the project does.
    /// </summary>
    public enum AlertType
    {
        WEEKEND,
        HOLIDAY,
        BEFOREPROJECTSTART,
    }

    /// <summary>
    /// What the user chose in the Alert dialog: move the task to working time, keep it where it
    /// is, make the chosen days working days, or do nothing.
    /// </summary>
    public enum AlertResult
    {
        CANCEL,
        MOVE,
        KEEP,
        ADJUST,
    }
}
