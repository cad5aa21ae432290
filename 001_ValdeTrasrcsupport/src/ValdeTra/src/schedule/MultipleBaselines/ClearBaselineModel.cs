namespace ValdeTra.src.schedule.MultipleBaselines
{
    /// <summary>
    /// The choices of clearing a baseline or an interim plan, for the whole project or the
    /// selected tasks.
    /// </summary>
    public class ClearBaselineModel
    {
        public bool ClearBaseline { get; set; }

        public bool ClearInterimPlan { get; set; }

        public bool ForEntireProject { get; set; }

        public bool ForSelectedTasks { get; set; }
    }
}
