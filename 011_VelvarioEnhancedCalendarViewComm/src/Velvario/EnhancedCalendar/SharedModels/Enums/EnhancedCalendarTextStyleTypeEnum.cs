namespace Velvario.EnhancedCalendar.SharedModels.Enums
{
    /// <summary>
    /// Kind of calendar entry a text style applies to. An entry's type is Task, Milestone or
    /// Inactive; a task takes the Normal style and an inactive task the Completed one (struck
    /// through), so those names share a value.
    /// </summary>
    public enum EnhancedCalendarTextStyleTypeEnum
    {
        Normal = 0,
        Task = Normal,
        CriticalPath = 1,
        Milestone = 2,
        Completed = 3,
        Inactive = Completed
    }
}
