/*
 * A timeline callout placed above or below the timeline, with a height and an X, Y position.
 */
namespace Velvario.Views.Timeline.SharedModels.Models
{
    public class CalloutDefinition : TimelineItemDefinition
    {
        public bool AboveTimeline { get; set; }
        public double Height { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
