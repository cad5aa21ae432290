/*
 * Lists the timeline item kinds: task, callout and milestone.
 */
namespace Velvario.Views.Timeline.SharedModels.Models
{
    public enum FormatItemType
    {
        Task,
        Callout,
        Milestone,
    }
}
