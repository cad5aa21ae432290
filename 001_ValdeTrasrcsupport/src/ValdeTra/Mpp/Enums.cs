namespace ValdeTra.Mpp
{
    /// <summary>
    /// Duration units; the values are the DurationFormat codes of MS Project XML.
    /// </summary>
    public enum TimeUnitsEnum
    {
        Minutes = 3,
        ElapsedMinutes = 4,
        Hours = 5,
        ElapsedHours = 6,
        Days = 7,
        ElapsedDays = 8,
        Weeks = 9,
        ElapsedWeeks = 10,
        Months = 11,
        ElapsedMonths = 12,
        // Years have no MS Project XML code; no file gives them.
        Years = 51,
        ElapsedYears = 52,
    }

    /// <summary>
    /// Link types; the values are the PredecessorLink Type codes of MS Project XML.
    /// </summary>
    public enum RelationEnum
    {
        FinishToFinish = 0,
        FinishToStart = 1,
        StartToFinish = 2,
        StartToStart = 3,
    }

    public enum MPPStatusTypeEnum
    {
        Complete = 0,
        OnSchedule = 1,
        Late = 2,
        Future = 3,
    }

    /// <summary>
    /// Resource types; the values are the Resource Type codes of MS Project XML.
    /// </summary>
    public enum MPPResourceTypeEnum
    {
        Material = 0,
        Work = 1,
        Cost = 2,
    }

    public enum PageSetupTimescaleType
    {
        All,
        Dates,
    }

    /// <summary>
    /// The kind of item a view, filter or table lists.
    /// </summary>
    public enum ClassType
    {
        Task,
        Resource,
    }

    public enum ScreenTypes
    {
        Network,
        ResourceSheet,
        TEAM_PLANNER_VIEW,
    }

    public enum MPPTaskModeEnum
    {
        MANUAL,
        AutoSchedule,
    }

    public enum MPPBudgetStatusTypeEnum
    {
        OnBudget,
        OverBudget,
    }
}
