using System;

namespace Velvario.Views.Timeline.SharedModels.Models
{
    /// <summary>
    /// A timeline bar; without custom dates it spans the project.
    /// </summary>
    public class TimelineBarDefinition
    {
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }
        public bool UseCustomDates { get; set; }
    }
}
