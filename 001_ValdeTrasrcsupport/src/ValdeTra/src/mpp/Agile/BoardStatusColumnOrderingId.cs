using ValdeTra.Mpp;

namespace ValdeTra.src.mpp.Agile
{
    /// <summary>
    /// The order of the cards within a status column of the task board.
    /// </summary>
    public class BoardStatusColumnOrderingId : OrderingId
    {
        protected override int GetOrderingId(Task task)
        {
            return task.BoardStatusColumnOrderingId;
        }

        protected override void SetOrderingId(Task task, int orderingId)
        {
            task.BoardStatusColumnOrderingId = orderingId;
        }
    }
}
