using System.Collections.Generic;

namespace ValdeTra.src.schedule.MultipleBaselines
{
    /// <summary>
    /// The choices of the Set Baseline dialog: save the schedule into a baseline, or copy an
    /// interim plan; for the whole project or the selected tasks (by ID).
    /// </summary>
    public class SetBaselineModel
    {
        public bool SetBaseline { get; set; }

        public bool SetInterimPlan { get; set; }

        public BaselineFieldsCategory BaselineFieldCategory { get; set; }

        public InterimCopyFieldsCategory CopyFieldCategory { get; set; }

        public InterimIntoFieldsCategory IntoFieldCategory { get; set; }

        public bool ForEntireProject { get; set; }

        public bool ForSelectedTasks { get; set; }

        public bool RollUpToAllSummaryTasks { get; set; }

        public bool RollUpIntoSelectedSummaryTasks { get; set; }

        public List<int> SelectedTasksIds { get; set; }
    }
}
