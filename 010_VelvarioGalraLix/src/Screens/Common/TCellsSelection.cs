using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// The selected cells of a grid, in groups: cells added go into the last group, and a new
    /// group starts a new bordered block (for example a column that is not next to the others).
    /// </summary>
    public class TCellsSelection : IEnumerable<TCell>
    {
        private readonly List<TCellsGroup> groups = new List<TCellsGroup>();
        private List<TCell> fillSelection;

        public List<TCellsGroup> Groups => groups;

        /// <summary>
        /// The cell a selection was started from; a shift-click or drag selects the block from
        /// it to the cell reached.
        /// </summary>
        public TCell FirstSelectedCell { get; set; }

        public bool IsEmpty => groups.All(group => group.Count == 0);

        /// <summary>
        /// The cell at the top left of the selection: the smallest row, then the smallest column.
        /// </summary>
        public TCell TopLeftCell => this.OrderBy(cell => cell.PRow.RowIndex).ThenBy(cell => cell.PColumn.ColumnIndex).FirstOrDefault();

        public TCell BottomRightCell => this.OrderByDescending(cell => cell.PRow.RowIndex).ThenByDescending(cell => cell.PColumn.ColumnIndex).FirstOrDefault();

        /// <summary>
        /// The cells a fill takes its values from: those selected when the fill handle was
        /// grabbed, or else the top row of the selection.
        /// </summary>
        public List<TCell> FillSelection
        {
            get
            {
                if (fillSelection != null)
                {
                    return fillSelection;
                }
                TCell topLeft = TopLeftCell;
                return topLeft == null ? new List<TCell>() : this.Where(cell => cell.PRow == topLeft.PRow).ToList();
            }
            set => fillSelection = value;
        }

        public void Add(TCell cell)
        {
            if (cell == null || Contains(cell))
            {
                return;
            }
            if (groups.Count == 0)
            {
                groups.Add(new TCellsGroup());
            }
            groups[groups.Count - 1].Add(cell);
            cell.Selected = true;
        }

        public void Remove(TCell cell)
        {
            foreach (TCellsGroup group in groups)
            {
                if (group.Remove(cell))
                {
                    cell.Selected = false;
                    cell.CleanIndividualBorders();
                }
            }
        }

        public bool Contains(TCell cell)
        {
            return groups.Any(group => group.Contains(cell));
        }

        public void Clear()
        {
            foreach (TCell cell in this)
            {
                cell.Selected = false;
                cell.CleanIndividualBorders();
            }
            groups.Clear();
            FirstSelectedCell = null;
            fillSelection = null;
        }

        /// <summary>
        /// Cells added from now on form a new bordered block. An empty last group is reused.
        /// </summary>
        public void CreateNewGroup()
        {
            if (groups.Count == 0 || groups[groups.Count - 1].Count > 0)
            {
                groups.Add(new TCellsGroup());
            }
        }

        public void ForceUpdateBorders()
        {
            foreach (TCellsGroup group in groups)
            {
                group.UpdateBorders();
            }
        }

        public List<TCell> ToList()
        {
            return Enumerable.ToList(this);
        }

        /// <summary>
        /// The cell whose bottom-right corner carries the fill handle: the bottom-right cell when
        /// the selection is one block, otherwise none.
        /// </summary>
        public TCell GetCellWithFillRectangle()
        {
            return groups.Count(group => group.Count > 0) == 1 ? BottomRightCell : null;
        }

        public IEnumerator<TCell> GetEnumerator()
        {
            return groups.SelectMany(group => group).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
