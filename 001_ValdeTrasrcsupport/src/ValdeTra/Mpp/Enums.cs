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
        None,
        /// <summary>
        /// A dashboard's rows: one summary row per project it holds.
        /// </summary>
        ProjectSummaries,
    }

    /// <summary>
    /// The screen a view is shown on.
    /// </summary>
    public enum ScreenTypes
    {
        None,
        Gantt,
        Network,
        LogicolChart,
        WBSCHART,
        Calendar,
        TaskSheet,
        TaskSummary,
        ActivityList,
        Timeline,
        Statistics,
        ResourceSheet,
        ResourceGraph,
        ResourceUsage,
        /// <summary>
        /// The task usage screen: tasks with their assignments.
        /// </summary>
        ResourceManagementTablesWorksheet,
        Workload,
        TEAM_PLANNER_VIEW,
        ReportDesigner,
        Views,
        Print,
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
