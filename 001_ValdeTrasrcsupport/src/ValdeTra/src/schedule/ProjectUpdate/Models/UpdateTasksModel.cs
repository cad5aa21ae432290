namespace ValdeTra.src.schedule.ProjectUpdate.Models
{
    /// <summary>
    /// The values typed in the Update Tasks dialog, as text ("50%", "2 days", a date); a value
    /// left null is not changed.
    /// </summary>
    public class UpdateTasksModel
    {
        public string PercentComplete { get; set; }

        public string ActualDuration { get; set; }

        public string RemainingDuration { get; set; }

        public string ActualStart { get; set; }

        public string ActualFinish { get; set; }

        public string Notes { get; set; }
    }
}
