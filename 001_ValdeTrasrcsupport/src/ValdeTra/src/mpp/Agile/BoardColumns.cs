using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Mpp;

namespace ValdeTra.src.mpp.Agile
{
    /// <summary>
    /// The task board's status columns, left to right. The first column (UniqueId 0, "Not
    /// Started") holds the tasks given no other status and stays first.
    /// </summary>
    public class BoardColumns
    {
        public enum DeleteResult
        {
            Deleted,
            ColumnNotEmpty,
        }

        public enum AddBoardColumnResult
        {
            Added,
            ColumnAlreadyExists,
        }

        private readonly MPPFile file;

        private readonly List<BoardColumn> list = new List<BoardColumn>();

        public BoardColumns(MPPFile file)
        {
            this.file = file;
            list.Add(new BoardColumn(0, Text("kAgileNotStarted"), 0));
            list.Add(new BoardColumn(1, Text("kAgileNextUp")));
            list.Add(new BoardColumn(2, Text("kAgileInProgress")));
            list.Add(new BoardColumn(3, Text("kAgileDone"), 100));
            Reindex();
        }

        public int Count => list.Count;

        public BoardColumn this[int index] => list[index];

        public BoardColumn GetByUniqueId(int uniqueId)
        {
            return list.FirstOrDefault(c => c.UniqueId == uniqueId);
        }

        /// <summary>
        /// Adds a column at the right end, unless a column has that title already (case and
        /// surrounding blanks aside).
        /// </summary>
        public AddBoardColumnResult Add(string title)
        {
            if (list.Any(c => string.Equals(c.Title?.Trim(), title.Trim(), StringComparison.CurrentCultureIgnoreCase)))
            {
                return AddBoardColumnResult.ColumnAlreadyExists;
            }
            list.Add(new BoardColumn(list.Max(c => c.UniqueId) + 1, title));
            Reindex();
            return AddBoardColumnResult.Added;
        }

        /// <summary>
        /// Removes the column unless a task the board shows stands in it.
        /// </summary>
        public DeleteResult Delete(BoardColumn column)
        {
            if (file.AllTasks.Cast<Task>().Any(t => !t.IsNull && !t.Summary.Bool && t.Agile.Bool && t.BoardStatus == column))
            {
                return DeleteResult.ColumnNotEmpty;
            }
            list.Remove(column);
            Reindex();
            return DeleteResult.Deleted;
        }

        public void MoveLeft(BoardColumn column)
        {
            if (column.Index > 0)
            {
                Swap(column.Index - 1);
            }
        }

        public void MoveRight(BoardColumn column)
        {
            if (column.Index < list.Count - 1)
            {
                Swap(column.Index);
            }
        }

        private void Swap(int index)
        {
            BoardColumn left = list[index];
            list[index] = list[index + 1];
            list[index + 1] = left;
            Reindex();
        }

        private void Reindex()
        {
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Index = i;
            }
        }

        private string Text(string key)
        {
            return file.Lang?.ValueForKey(key) ?? key;
        }
    }
}
