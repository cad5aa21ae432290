using System.Collections;
using System.Collections.Generic;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// The rows of a grid: one for each item of the view (tasks or resources) in the view's
    /// order, or the empty rows shown below them.
    /// </summary>
    public class TRowsCollection : IEnumerable<TRow>
    {
        private readonly List<TRow> rows = new List<TRow>();
        private readonly GridControl parentGrid;
        private readonly TColumnsCollection columns;
        private readonly bool showProjectSummaryTask = true;

        /// <summary>
        /// An empty collection for the empty rows; Add(null) adds one.
        /// </summary>
        public TRowsCollection(GridControl parentGrid, TColumnsCollection columns)
        {
            this.parentGrid = parentGrid;
            this.columns = columns;
        }

        public TRowsCollection(GridControl parentGrid, IEnumerable items, TColumnsCollection columns, bool showProjectSummaryTask)
            : this(parentGrid, items, columns, showProjectSummaryTask, default(ScreenTypes))
        {
        }

        /// <summary>
        /// Rows for the items; the cells of the columns are replaced by theirs.
        /// </summary>
        public TRowsCollection(GridControl parentGrid, IEnumerable items, TColumnsCollection columns, bool showProjectSummaryTask, ScreenTypes screenType)
        {
            this.parentGrid = parentGrid;
            this.columns = columns;
            this.showProjectSummaryTask = showProjectSummaryTask;
            ScreenType = screenType;
            HoldsItems = true;
            foreach (TColumn column in columns)
            {
                column.Cells.Clear();
            }
            if (items != null)
            {
                foreach (object item in items)
                {
                    Add(item);
                }
            }
            UpdateOutline();
        }

        public ScreenTypes ScreenType { get; }

        /// <summary>
        /// Whether the rows show items (their cells are in the columns) or are the empty rows.
        /// </summary>
        internal bool HoldsItems { get; }

        /// <summary>
        /// The index of the highlighted row, -1 for none.
        /// </summary>
        public int Highlight { get; set; } = -1;

        public TRow this[int index] => rows[index];

        public int Count => rows.Count;

        public int IndexOf(TRow row)
        {
            return rows.IndexOf(row);
        }

        public TRow Add(object tag)
        {
            var row = new TRow(parentGrid, tag, columns.GetList(), null, this);
            rows.Add(row);
            return row;
        }

        public List<TRow> GetList()
        {
            return rows;
        }

        /// <summary>
        /// Works out from the outline levels each row's parent, how many rows its outline holds
        /// and whether it shows: a row shows when no row above it in its outline is collapsed.
        /// The hidden project summary task does not show, but its subtasks do.
        /// </summary>
        public void UpdateOutline()
        {
            var ancestors = new List<TRow>();
            var shown = new Dictionary<TRow, bool>();
            foreach (TRow row in rows)
            {
                while (ancestors.Count > 0 && ancestors[ancestors.Count - 1].Level >= row.Level)
                {
                    ancestors.RemoveAt(ancestors.Count - 1);
                }
                TRow parent = ancestors.Count > 0 ? ancestors[ancestors.Count - 1] : null;
                foreach (TRow ancestor in ancestors)
                {
                    ancestor.NumberOfChildren++;
                }
                row.ParentRow = parent;
                row.NumberOfChildren = 0;
                shown[row] = parent == null || (shown[parent] && parent.Expanded);
                row.Visible = shown[row] && !(row.Tag is Task task && task.UniqueID == 0 && !showProjectSummaryTask);
                ancestors.Add(row);
            }
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
