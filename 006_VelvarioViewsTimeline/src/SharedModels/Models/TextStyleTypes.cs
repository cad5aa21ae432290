/*
 * Numbers the timeline's text style kinds from 0 to 11, with All kept apart at -1, outside that
 * range.
 */
namespace Velvario.Views.Timeline.SharedModels.Models
{
    public enum TextStyleTypes
    {
        All = -1,
        TaskName = 0,
        TaskDate = 1,
        CalloutName = 2,
        CalloutDate = 3,
        MilestoneName = 4,
        MilestoneDate = 5,
        SummaryName = 6,
        SummaryDate = 7,
        Timescale = 8,
        PanZoom = 9,
        Today = 10,
        Labels = 11,
    }
}
