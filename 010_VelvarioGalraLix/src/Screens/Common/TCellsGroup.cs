using System.Collections;
using System.Collections.Generic;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// A block of selected cells drawn with one border around it. Cells are kept in the order
    /// they were added.
    /// </summary>
    public class TCellsGroup : IEnumerable<TCell>
    {
        private readonly List<TCell> cells = new List<TCell>();
        private readonly HashSet<TCell> members = new HashSet<TCell>();

        public int Count => cells.Count;

        public bool Contains(TCell cell)
        {
            return members.Contains(cell);
        }

        internal void Add(TCell cell)
        {
            if (members.Add(cell))
            {
                cells.Add(cell);
            }
        }

        internal bool Remove(TCell cell)
        {
            return members.Remove(cell) && cells.Remove(cell);
        }

        /// <summary>
        /// Marks on each cell the sides that face a cell outside the group; the border is drawn
        /// along those sides.
        /// </summary>
        public void UpdateBorders()
        {
            var places = new HashSet<(int, int)>();
            foreach (TCell cell in cells)
            {
                places.Add((cell.PRow.RowIndex, cell.PColumn.ColumnIndex));
            }
            foreach (TCell cell in cells)
            {
                int row = cell.PRow.RowIndex;
                int column = cell.PColumn.ColumnIndex;
                cell.BorderLeft = !places.Contains((row, column - 1));
                cell.BorderRight = !places.Contains((row, column + 1));
                cell.BorderTop = !places.Contains((row - 1, column));
                cell.BorderBottom = !places.Contains((row + 1, column));
            }
        }

        public IEnumerator<TCell> GetEnumerator()
        {
            return cells.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
