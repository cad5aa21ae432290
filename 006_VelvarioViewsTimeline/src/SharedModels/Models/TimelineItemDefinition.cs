using System;

namespace Velvario.Views.Timeline.SharedModels.Models
{
    /// <summary>
    /// What task bars, callouts and milestones on the timeline have in common.
    /// </summary>
    public abstract class TimelineItemDefinition
    {
        public Guid Id { get; set; }
        public long TaskUniqueID { get; set; }
        public string UniqueIdSource { get; set; }
        public int? FormatId { get; set; }
        public bool OnTimeline { get; set; }
        public int TimelineBarId { get; set; }
    }
}
