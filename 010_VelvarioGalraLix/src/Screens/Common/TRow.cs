using System;
using System.Collections.Generic;
using ValdeTra.Mpp;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// One row of the grid: a task or resource (Tag), or no item for the empty rows under the
    /// data, with one cell per column. A row can span several lines of text (Rows).
    /// </summary>
    public class TRow
    {
        private int rows = 1;

        /// <summary>
        /// rows is the collection the row belongs to: rows of items register their cells in the
        /// columns; the empty rows (and a row made outside a collection) do not.
        /// </summary>
        public TRow(GridControl parentGrid, object tag, List<TColumn> columns, TRow parentRow, TRowsCollection rows)
        {
            ParentGrid = parentGrid;
            Tag = tag;
            ParentRow = parentRow;
            foreach (TColumn column in columns)
            {
                var cell = new TCell(this, column);
                Cells.Add(cell);
                if (rows != null && rows.HoldsItems)
                {
                    column.Cells.Add(cell);
                }
            }
        }

        public GridControl ParentGrid { get; }

        public object Tag { get; }

        /// <summary>
        /// The nearest row above whose item holds this one in the outline.
        /// </summary>
        public TRow ParentRow { get; internal set; }

        public List<TCell> Cells { get; } = new List<TCell>();

        /// <summary>
        /// The place of the row in the grid: data rows first, then the empty rows.
        /// </summary>
        public int RowIndex { get; set; }

        public int RowIndexOrMinusOneIfNotInRows => ParentGrid.TRows.IndexOf(this);

        /// <summary>
        /// False while an outline row above is collapsed, and for the project summary task
        /// when the project hides it.
        /// </summary>
        public bool Visible { get; internal set; } = true;

        public bool Expanded => !(Tag is Task task && task.Collapsed);

        /// <summary>
        /// The rows below this one in its outline (its subtasks at every level).
        /// </summary>
        public int NumberOfChildren { get; internal set; }

        /// <summary>
        /// The outline level the name is indented to; items that have none are at level 0.
        /// </summary>
        public int Level => Tag is Task task ? task.OutlineLevel : 0;

        public bool ConcurentEditable { get; set; }

        /// <summary>
        /// The lines of text the row spans, at least one.
        /// </summary>
        public int Rows
        {
            get => rows;
            set => rows = Math.Max(1, value);
        }

        /// <summary>
        /// The height of one line: the view's row height, 17 pixels without a view.
        /// </summary>
        public int LineHeight => ParentGrid.mView?.MinRowHeight ?? 17;

        public int Height => Rows * LineHeight;

        /// <summary>
        /// The selected flag alone, without touching the grid's selected cells.
        /// </summary>
        public bool _Selected;

        /// <summary>
        /// Selecting a row adds all its cells to the grid's selection (to the current group);
        /// clearing it takes them out.
        /// </summary>
        public bool Selected
        {
            get => _Selected;
            set
            {
                _Selected = value;
                foreach (TCell cell in Cells)
                {
                    if (value)
                    {
                        ParentGrid.SelectedCells.Add(cell);
                    }
                    else
                    {
                        ParentGrid.SelectedCells.Remove(cell);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the lines the row spans: with fitToContent, as many as the longest text of its
        /// wrapping columns needs, otherwise one.
        /// </summary>
        public void SetRows(bool fitToContent)
        {
            int lines = 1;
            if (fitToContent)
            {
                foreach (TCell cell in Cells)
                {
                    if (cell.PColumn.Column.ContentWrapping)
                    {
                        lines = Math.Max(lines, cell.MeasureLines());
                    }
                }
            }
            Rows = lines;
        }
    }
}
