using System.Collections.Generic;

namespace Velvario.Views.Timeline.SharedModels.Models
{
    /// <summary>
    /// The stored timeline layout the page edits: its items, bars and options.
    /// </summary>
    public class TimelineDefinition
    {
        public List<TaskBarDefinition> Tasks { get; set; } = new List<TaskBarDefinition>();
        public List<CalloutDefinition> Callouts { get; set; } = new List<CalloutDefinition>();
        public List<MilestoneDefinition> Milestones { get; set; } = new List<MilestoneDefinition>();
        public List<TimelineBarDefinition> TimelineBars { get; set; } = new List<TimelineBarDefinition>();
        public TimelineOptions Options { get; set; } = new TimelineOptions();
    }
}
