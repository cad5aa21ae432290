namespace Velvario.EnhancedCalendar.SharedModels.Enums
{
    /// <summary>
    /// Kind of calendar entry a text style applies to.
    /// </summary>
    public enum EnhancedCalendarTextStyleTypeEnum
    {
        Normal,
        CriticalPath,
        Milestone,
        Completed,
        Task,
        Inactive
    }
}
