namespace Velvario.Views.Timeline.SharedModels.Models
{
    public class TaskBarDefinition : TimelineItemDefinition
    {
        public int? RowIndex { get; set; }

        /// <summary>
        /// The task bar a callout also keeps for its task; the row is left to the page.
        /// </summary>
        public static TaskBarDefinition FromCallout(CalloutDefinition callout)
        {
            return new TaskBarDefinition
            {
                Id = callout.Id,
                TaskUniqueID = callout.TaskUniqueID,
                UniqueIdSource = callout.UniqueIdSource,
                OnTimeline = callout.OnTimeline,
                TimelineBarId = callout.TimelineBarId,
                RowIndex = null
            };
        }
    }
}
