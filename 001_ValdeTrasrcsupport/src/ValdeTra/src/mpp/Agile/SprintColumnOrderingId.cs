using ValdeTra.Mpp;

namespace ValdeTra.src.mpp.Agile
{
    /// <summary>
    /// The order of the cards within a sprint on the sprint planning board.
    /// </summary>
    public class SprintColumnOrderingId : OrderingId
    {
        protected override int GetOrderingId(Task task)
        {
            return task.SprintColumnOrderingId;
        }

        protected override void SetOrderingId(Task task, int orderingId)
        {
            task.SprintColumnOrderingId = orderingId;
        }
    }
}
