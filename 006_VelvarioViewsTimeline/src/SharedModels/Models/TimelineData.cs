using System;

namespace Velvario.Views.Timeline.SharedModels.Models
{
    /// <summary>
    /// The task values the page draws, built from the definition and the project file.
    /// </summary>
    public class TimelineData
    {
        public TaskData[] TaskBarsData { get; set; }
        public TaskData[] CalloutsData { get; set; }
        public TaskData[] MilestonesData { get; set; }
        public DateTime ProjectStart { get; set; }
        public DateTime ProjectFinish { get; set; }
    }
}
