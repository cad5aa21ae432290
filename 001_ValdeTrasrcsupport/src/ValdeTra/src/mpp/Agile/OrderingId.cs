using System.Collections.Generic;
using ValdeTra.Mpp;

namespace ValdeTra.src.mpp.Agile
{
    /// <summary>
    /// Keeps the order of the cards in a board column through an ordering id on each task:
    /// ids grow down the column and are spread Step apart, so a card dropped between two others
    /// takes the id halfway between theirs. When neighbours come to share an id or stand next
    /// to each other, CheckForBalance spreads the column out again.
    /// </summary>
    public abstract class OrderingId
    {
        public const int Step = 1024;

        protected abstract int GetOrderingId(Task task);

        protected abstract void SetOrderingId(Task task, int orderingId);

        /// <summary>
        /// Takes a column's tasks in board order and numbers them Step, 2 * Step ... again when
        /// two neighbours have no free id between them.
        /// </summary>
        public void CheckForBalance(List<Task> tasks)
        {
            bool balanced = true;
            for (int i = 1; i < tasks.Count && balanced; i++)
            {
                balanced = GetOrderingId(tasks[i]) - GetOrderingId(tasks[i - 1]) > 1;
            }
            if (balanced)
            {
                return;
            }
            for (int i = 0; i < tasks.Count; i++)
            {
                SetOrderingId(tasks[i], (i + 1) * Step);
            }
        }

        /// <summary>
        /// The task is the only card of its column.
        /// </summary>
        public void SetFirstTask(Task task)
        {
            SetOrderingId(task, Step);
        }

        public void MoveTaskBetween(Task task, Task aboveTask, Task belowTask)
        {
            int above = GetOrderingId(aboveTask);
            SetOrderingId(task, above + (GetOrderingId(belowTask) - above) / 2);
        }

        public void MoveTaskFirst(Task task, Task belowTask)
        {
            SetOrderingId(task, GetOrderingId(belowTask) - Step);
        }

        public void MoveTaskLast(Task task, Task aboveTask)
        {
            SetOrderingId(task, GetOrderingId(aboveTask) + Step);
        }
    }
}
