namespace Velvario.HReports
{
    /// <summary>
    /// The items of a Gantt chart's text styles, in the order of the view's styles. The names are
    /// the language keys after "kTextStyles_".
    /// </summary>
    public enum TextGanttChart
    {
        NoncriticalTasks,
        CriticalTasks,
        MilestoneTasks,
        SummaryTasks,
        ProjectSummaryTask,
        MarkedTasks,
        HighlightedTasks,
        RowAndColumnTitles,
        MajorTimescale,
        MiddleTimescale,
        MinorTimescale,
        BarTextLeft,
        BarTextRight,
        BarTextTop,
        BarTextBottom,
        BarTextInside,
        ExternalTasks,
        ChangedCells,
    }

    /// <summary>
    /// The items of a task sheet's text styles, in the order of the view's styles.
    /// </summary>
    public enum TextTaskSheet
    {
        NoncriticalTasks,
        CriticalTasks,
        MilestoneTasks,
        SummaryTasks,
        ProjectSummaryTask,
        MarkedTasks,
        HighlightedTasks,
        RowAndColumnTitles,
        ExternalTasks,
        ChangedCells,
    }

    /// <summary>
    /// The items of a resource sheet's text styles, in the order of the view's styles.
    /// </summary>
    public enum TextResourceSheet
    {
        AllocatedResources,
        OverallocatedResources,
        RowAndColumnTitles,
        ChangedCells,
    }
}
