using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// Project-wide settings: title, dates and the working-time lengths of the project calendar.
    /// </summary>
    public partial class ProjectHeader
    {
        public string ProjectTab { get; set; } = string.Empty;

        public DateTime StartDate { get; set; }

        public DateTime FinishDate { get; set; }

        /// <summary>
        /// When work on the project started; MinValue before any task has progress.
        /// </summary>
        public DateTime ActualStart { get; set; }

        /// <summary>
        /// When the project was finished; MinValue until every task is complete.
        /// </summary>
        public DateTime ActualFinish { get; set; }

        /// <summary>
        /// The date progress is measured at; MinValue means today.
        /// </summary>
        public DateTime StatusDate { get; set; }

        /// <summary>
        /// 0 is Sunday, as in DayOfWeek.
        /// </summary>
        public int WeekStartDay { get; set; }

        public int MinutesPerDay { get; set; } = 480;

        public int MinutesPerWeek { get; set; } = 2400;

        public int DaysPerMonth { get; set; } = 20;

        /// <summary>
        /// The time of day a date typed without a time starts at, and a finish date ends at.
        /// </summary>
        public TimeSpan DefaultStartTime { get; set; } = new TimeSpan(8, 0, 0);

        public TimeSpan DefaultFinishTime { get; set; } = new TimeSpan(17, 0, 0);

        /// <summary>
        /// Shows the project summary task (row 0) in the views.
        /// </summary>
        public bool ShowProjectSummaryTask { get; set; }

        public bool ShowOutlineSymbol { get; set; } = true;

        /// <summary>
        /// Shows each task's outline number before its name.
        /// </summary>
        public bool ShowOutlineNumber { get; set; }

        public bool ShowSummaryTasks { get; set; } = true;
    }
}
