using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.Mpp;
using ValdeTra.support.CopyPasteCutDelete;
using ValdeTra.support.Fill;
using Velvario.GalraLix.Screens.Collaborative_Gantt_Chart;
using Velvario.GalraLix.src.Screens.Common;
using ArrayList = ValdeTra.Support.Collections.ArrayList;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// The grid's geometry (where rows, columns and cells are), selection and focus moves, the
    /// mouse and keyboard, the context menus, outline expand/collapse and the language texts.
    /// </summary>
    public partial class GridControl : UserControl, IDisposable
    {
        private ScreenControl screenControlParent;
        private TCell selectionEnd;
        private int hoveredHeaderColumn = -1;

        /// <summary>
        /// Raised with the row index before a summary row is expanded or collapsed.
        /// </summary>
        public event Action<int> BeforeExpand;

        public event Action<int> BeforeCollapse;

        /// <summary>
        /// Raised after a row was expanded or collapsed, with the row index and the rows its
        /// outline holds.
        /// </summary>
        public event Action<int, int> AfterExpand;

        public event Action<int, int> AfterCollapse;

        /// <summary>
        /// Raised with the new editor when editing starts, and with null when it ends.
        /// </summary>
        public event ChangedEventHandler EditControlChanged;

        /// <summary>
        /// Raised with the visible index of the new top row when the grid scrolls itself (to
        /// show a cell, or by the mouse wheel or touch), so the screen's scroll bar and chart can
        /// follow.
        /// </summary>
        public event Action<int> VScrollValueChanged;

        /// <summary>
        /// The screen the grid is on: the one set, or else the nearest screen among its parents.
        /// </summary>
        public ScreenControl ScreenControlParent
        {
            get
            {
                if (screenControlParent != null)
                {
                    return screenControlParent;
                }
                for (Control parent = Parent; parent != null; parent = parent.Parent)
                {
                    if (parent is ScreenControl screen)
                    {
                        return screen;
                    }
                }
                return null;
            }
            set => screenControlParent = value;
        }

        /// <summary>
        /// The index of the column showing the items' names, -1 when the table has none.
        /// </summary>
        public int IndexOfNameColumn
        {
            get
            {
                if (IndexOfNameColumnValue < 0 && TColumns != null)
                {
                    IndexOfNameColumnValue = TColumns.GetList().FindIndex(column => column.FieldType == (column.ColumnType == ClassType.Resource ? 1 : 14));
                }
                return IndexOfNameColumnValue;
            }
        }

        /// <summary>
        /// Sorts boxed integers (row and column indexes) in increasing order.
        /// </summary>
        public class IntegerComparer : IComparer<object>, System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                return ((int)x).CompareTo((int)y);
            }
        }

        #region Rows and columns

        /// <summary>
        /// Makes the column and row indexes, the scroll range and the name column match the
        /// columns and rows just built; the rows are measured again at the next paint.
        /// </summary>
        private void RefreshColumns()
        {
            UpdateColumnIndexes();
            UpdateRowIndexes(TRows);
            IndexOfNameColumnValue = -1;
            initialResize = true;
            hScrollBar.Minimum = 0;
            hScrollBar.Maximum = hScrollBar.LargeChange - 1 + Math.Max(0, TColumns.Count - 2);
            if (hScrollBar.Value > Math.Max(0, TColumns.Count - 2))
            {
                hScrollBar.Value = Math.Max(0, TColumns.Count - 2);
            }
        }

        /// <summary>
        /// Builds the rows again from AllItems with the same columns; with refreshFillerTask the
        /// empty rows too. Outside a session the focus stays at the same row and column.
        /// </summary>
        public void RefreshItems(bool refreshFillerTask, bool isFromExpandCollapse)
        {
            Size focus = GetCellIndex(FocusedCell);
            bool hadFocus = FocusedCell != null;
            SelectAll(false);
            _FocusedCell = null;
            TRows = new TRowsCollection(this, AllItems, TColumns, mFile != null ? mFile.ProjectHeader.ShowProjectSummaryTask : true, mView != null ? mView.ScreenType : default(ScreenTypes));
            if (refreshFillerTask)
            {
                TRowEmpty = new TRow(this, null, TColumns.GetList(), null, null);
                TRowsEmpty = new TRowsCollection(this, TColumns);
                for (int i = 0; i < EmptyRowsCount; i++)
                {
                    TRowsEmpty.Add(null);
                }
            }
            if (!isFromExpandCollapse)
            {
                initialResize = true;
            }
            UpdateRowIndexes(TRows);
            if (hadFocus && !IsCollaborative)
            {
                TCell cell = SetCellByIndex(focus, true);
                if (cell != null)
                {
                    FocusedCell = cell;
                    SelectCell(cell, false);
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Shows the outline as the tasks' collapsed flags have it.
        /// </summary>
        public void DefaultExpand()
        {
            TRows.UpdateOutline();
            Invalidate();
        }

        /// <summary>
        /// Expands the summary row at index; returns the rows its outline holds.
        /// </summary>
        public int Expand(int index, object sender)
        {
            return SetCollapsed(index, false);
        }

        public int Collapse(int index, object sender)
        {
            return SetCollapsed(index, true);
        }

        private int SetCollapsed(int index, bool collapsed)
        {
            if (index < 0 || index >= TRows.Count)
            {
                return 0;
            }
            TRow row = TRows[index];
            if (row.Tag is Task task)
            {
                task.Collapsed = collapsed;
            }
            TRows.UpdateOutline();
            Invalidate();
            return row.NumberOfChildren;
        }

        public void RaiseAfterExpand(int index, int count)
        {
            OnAfterExpand(index, count);
        }

        public void RaiseAfterCollapse(int index, int count)
        {
            OnAfterCollapse(index, count);
        }

        internal void RaiseNumberOfRowsForRowChanged(int rowIndex, int rows, bool invalidate)
        {
            NumberOfRowsForRowChanged?.Invoke(rowIndex, rows);
            if (invalidate)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// The row at a place counted over the data rows and then the empty rows; null past them.
        /// </summary>
        private TRow GetRowAtGridIndex(int index)
        {
            if (index < 0)
            {
                return null;
            }
            if (index < TRows.Count)
            {
                return TRows[index];
            }
            return index - TRows.Count < TRowsEmpty.Count ? TRowsEmpty[index - TRows.Count] : null;
        }

        private int GetGridIndex(TRow row)
        {
            int index = TRows.IndexOf(row);
            if (index >= 0)
            {
                return index;
            }
            index = TRowsEmpty.IndexOf(row);
            return index >= 0 ? TRows.Count + index : -1;
        }

        public int GetVisibleRowsCount()
        {
            return TRows.Count(row => row.Visible);
        }

        /// <summary>
        /// The place of a data row among the visible rows; a hidden row gets the place of the
        /// next visible one.
        /// </summary>
        public int GetVisibleIndexForIndex(int index)
        {
            int visible = 0;
            for (int i = 0; i < index && i < TRows.Count; i++)
            {
                if (TRows[i].Visible)
                {
                    visible++;
                }
            }
            return visible;
        }

        public int GetRowVisibleIndex(int index)
        {
            return GetVisibleIndexForIndex(index);
        }

        /// <summary>
        /// The data row at a place among the visible rows; past the last one, TRows.Count.
        /// </summary>
        public int GetIndexForVisibleIndex(int visibleIndex)
        {
            int visible = -1;
            for (int i = 0; i < TRows.Count; i++)
            {
                if (TRows[i].Visible && ++visible == visibleIndex)
                {
                    return i;
                }
            }
            return TRows.Count;
        }

        /// <summary>
        /// The row drawn at y, and its top; null over the header or below the last row. Rows are
        /// laid out as Draw does: from the top row down, hidden rows taking no room.
        /// </summary>
        private TRow GetRowAtPoint(int y, out int top)
        {
            top = TColumns.Height;
            if (y < top)
            {
                return null;
            }
            for (int index = Math.Max(0, vScrollBar_Value); top < Height; index++)
            {
                TRow row = GetRowAtGridIndex(index);
                if (row == null)
                {
                    return null;
                }
                if (!row.Visible)
                {
                    continue;
                }
                if (y < top + row.Height)
                {
                    return row;
                }
                top += row.Height;
            }
            return null;
        }

        /// <summary>
        /// The data row at y; -1 over the header, the empty rows or below them.
        /// </summary>
        private int GetRowAt(int y)
        {
            TRow row = GetRowAtPoint(y, out _);
            return row == null ? -1 : TRows.IndexOf(row);
        }

        /// <summary>
        /// The top of a row on the screen, above the header for rows scrolled out at the top.
        /// </summary>
        private int GetRowTop(TRow row)
        {
            int target = GetGridIndex(row);
            int first = Math.Max(0, vScrollBar_Value);
            int top = TColumns.Height;
            if (target >= first)
            {
                for (int index = first; index < target; index++)
                {
                    TRow current = GetRowAtGridIndex(index);
                    if (current != null && current.Visible)
                    {
                        top += current.Height;
                    }
                }
                return top;
            }
            for (int index = target; index < first; index++)
            {
                TRow current = GetRowAtGridIndex(index);
                if (current != null && current.Visible)
                {
                    top -= current.Height;
                }
            }
            return top;
        }

        /// <summary>
        /// The left side of a column on the screen: the first column stays at 0, the others
        /// follow it from the horizontal scroll position (left of it for columns scrolled out).
        /// </summary>
        private int GetColumnStart(int columnIndex)
        {
            if (columnIndex <= 0)
            {
                return 0;
            }
            int left = TColumns[0].Width;
            if (columnIndex > hScrollBar.Value)
            {
                for (int index = hScrollBar.Value + 1; index < columnIndex; index++)
                {
                    left += TColumns[index].Width;
                }
                return left;
            }
            for (int index = columnIndex; index <= hScrollBar.Value; index++)
            {
                left -= TColumns[index].Width;
            }
            return left;
        }

        /// <summary>
        /// The column drawn at x; -1 right of the last one.
        /// </summary>
        private int GetColumnAt(int x)
        {
            if (x < TColumns[0].Width)
            {
                return x < 0 ? -1 : 0;
            }
            int left = TColumns[0].Width;
            for (int index = hScrollBar.Value + 1; index < TColumns.Count; index++)
            {
                left += TColumns[index].Width;
                if (x < left)
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// The column whose right side is within 3 pixels of x (the one nearest to it), -1 for
        /// none.
        /// </summary>
        private int GetColumnAtForResize(int x)
        {
            int found = -1;
            int nearest = 4;
            int right = TColumns[0].Width;
            if (Math.Abs(x - right) < nearest)
            {
                nearest = Math.Abs(x - right);
                found = 0;
            }
            for (int index = hScrollBar.Value + 1; index < TColumns.Count; index++)
            {
                right += TColumns[index].Width;
                if (Math.Abs(x - right) < nearest)
                {
                    nearest = Math.Abs(x - right);
                    found = index;
                }
            }
            return found;
        }

        public Point GetCellLocation(TCell cell)
        {
            return new Point(GetColumnStart(cell.PColumn.ColumnIndex), GetRowTop(cell.PRow));
        }

        /// <summary>
        /// The top-left corner of the cell drawn at (x, y).
        /// </summary>
        private Point GetCellLocation(int x, int y)
        {
            TRow row = GetRowAtPoint(y, out int top);
            int columnIndex = GetColumnAt(x);
            return new Point(columnIndex < 0 ? x : GetColumnStart(columnIndex), row == null ? y : top);
        }

        /// <summary>
        /// The pages across and down the table takes at a zoom: columns are packed into page
        /// widths as Print does, rows into page heights under the header.
        /// </summary>
        public Point PrintPagesOccupiedAtZoom(Size pageSize, int zoomX, int zoomY)
        {
            int pagesAcross = 1;
            int left = 0;
            foreach (TColumn column in TColumns)
            {
                int width = column.Width * zoomX / 100;
                if (left + width > pageSize.Width && left > 0)
                {
                    pagesAcross++;
                    left = 0;
                }
                left += width;
            }
            int pagesDown = 1;
            int pageHeight = pageSize.Height - TColumns.Height * zoomY / 100;
            int top = 0;
            foreach (TRow row in TRows)
            {
                if (!row.Visible)
                {
                    continue;
                }
                int height = row.Height * zoomY / 100;
                if (top + height > pageHeight && top > 0)
                {
                    pagesDown++;
                    top = 0;
                }
                top += height;
            }
            return new Point(pagesAcross, pagesDown);
        }

        /// <summary>
        /// Sets every column to the width of its widest text (title or visible cell).
        /// </summary>
        public void ApplyBestFit(int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= TColumns.Count)
            {
                return;
            }
            TColumn column = TColumns[columnIndex];
            float width = TCell.GraphicsForMeasurement.MeasureString(column.Title, TColumn.HeaderFont).Width;
            foreach (TCell cell in column.Cells)
            {
                if (cell.PRow.Visible)
                {
                    width = Math.Max(width, cell.MeasureWidth());
                }
            }
            column.Width = (int)Math.Ceiling(width) + 8;
            Global.app.changesWereMade = true;
            if (IsEditable())
            {
                RemovePlaceHolder();
                CreatePlaceHolder();
                SetAndAddPlaceHolder();
            }
            Invalidate();
        }

        /// <summary>
        /// Repaints the rows at two indexes (a highlight moving from one to the other).
        /// </summary>
        private void Invalidate(int firstRow, int secondRow)
        {
            foreach (int index in new[] { firstRow, secondRow })
            {
                if (index >= 0 && index < TRows.Count)
                {
                    TRow row = TRows[index];
                    Invalidate(new Rectangle(0, GetRowTop(row), Width, row.Height));
                }
            }
        }

        /// <summary>
        /// A line drawn twice disappears, as with a reversible line: the second call at the same
        /// place hides it. Points are in screen coordinates; the line takes the colour that
        /// inverts the given one.
        /// </summary>
        private void DrawReversibleLine(Point start, Point end, Color backColor)
        {
            Point from = PointToClient(start);
            Point to = PointToClient(end);
            Rectangle bounds = Rectangle.FromLTRB(Math.Min(from.X, to.X), Math.Min(from.Y, to.Y), Math.Max(from.X, to.X) + 1, Math.Max(from.Y, to.Y) + 1);
            if (_reversibleLine != null && _reversibleLine.Visible && _reversibleLine.Bounds == bounds)
            {
                _reversibleLine.Visible = false;
                return;
            }
            if (_reversibleLine == null)
            {
                _reversibleLine = new Panel();
                Controls.Add(_reversibleLine);
            }
            _reversibleLine.BackColor = Color.FromArgb(backColor.ToArgb() ^ 0xFFFFFF);
            _reversibleLine.Bounds = bounds;
            _reversibleLine.Visible = true;
            _reversibleLine.BringToFront();
        }

        #endregion

        #region Moving the focus

        /// <summary>
        /// The cell of the same column in the next visible row (the empty rows follow the data);
        /// null at the end.
        /// </summary>
        public TCell NextRow(TCell cell)
        {
            if (cell == null)
            {
                return null;
            }
            for (int index = GetGridIndex(cell.PRow) + 1; ; index++)
            {
                TRow row = GetRowAtGridIndex(index);
                if (row == null)
                {
                    return null;
                }
                if (row.Visible)
                {
                    return row.Cells[cell.PColumn.ColumnIndex];
                }
            }
        }

        public TCell PreviousRow(TCell cell)
        {
            if (cell == null)
            {
                return null;
            }
            for (int index = GetGridIndex(cell.PRow) - 1; index >= 0; index--)
            {
                TRow row = GetRowAtGridIndex(index);
                if (row != null && row.Visible)
                {
                    return row.Cells[cell.PColumn.ColumnIndex];
                }
            }
            return null;
        }

        /// <summary>
        /// The next shown cell to the right (the first column and hidden columns are skipped);
        /// with wrap, the first one of the next row after the last column.
        /// </summary>
        public TCell NextCell(TCell cell, bool wrap)
        {
            if (cell == null)
            {
                return null;
            }
            for (int index = cell.PColumn.ColumnIndex + 1; index < TColumns.Count; index++)
            {
                if (TColumns[index].Width > 0)
                {
                    return cell.PRow.Cells[index];
                }
            }
            if (!wrap)
            {
                return null;
            }
            TCell below = NextRow(cell);
            if (below == null)
            {
                return null;
            }
            for (int index = 1; index < TColumns.Count; index++)
            {
                if (TColumns[index].Width > 0)
                {
                    return below.PRow.Cells[index];
                }
            }
            return null;
        }

        public TCell PreviousCell(TCell cell, bool wrap)
        {
            if (cell == null)
            {
                return null;
            }
            for (int index = cell.PColumn.ColumnIndex - 1; index > 0; index--)
            {
                if (TColumns[index].Width > 0)
                {
                    return cell.PRow.Cells[index];
                }
            }
            if (!wrap)
            {
                return null;
            }
            TCell above = PreviousRow(cell);
            if (above == null)
            {
                return null;
            }
            for (int index = TColumns.Count - 1; index > 0; index--)
            {
                if (TColumns[index].Width > 0)
                {
                    return above.PRow.Cells[index];
                }
            }
            return null;
        }

        /// <summary>
        /// Scrolls so the cell shows: its row between the header and the bottom, its column
        /// (unless it is the first one) right of the first column.
        /// </summary>
        public void EnsureVisible(TCell cell)
        {
            if (cell == null)
            {
                return;
            }
            int columnIndex = cell.PColumn.ColumnIndex;
            if (columnIndex > 0)
            {
                int value = hScrollBar.Value;
                if (columnIndex <= value)
                {
                    value = columnIndex - 1;
                }
                else
                {
                    int right = TColumns[0].Width;
                    for (int index = value + 1; index <= columnIndex; index++)
                    {
                        right += TColumns[index].Width;
                    }
                    while (right > ClientSize.Width && value < columnIndex - 1)
                    {
                        value++;
                        right -= TColumns[value].Width;
                    }
                }
                if (value != hScrollBar.Value)
                {
                    hScrollBar.Value = value;
                }
            }

            int rowIndex = GetGridIndex(cell.PRow);
            if (rowIndex < 0 || !cell.PRow.Visible)
            {
                return;
            }
            int visibleIndex = rowIndex < TRows.Count ? GetVisibleIndexForIndex(rowIndex) : GetVisibleRowsCount() + rowIndex - TRows.Count;
            if (visibleIndex < vScrollBar_Value_Real)
            {
                SetTopRow(visibleIndex);
                return;
            }
            int bottom = ClientSize.Height - (hScrollBar.Visible ? hScrollBar.Height : 0);
            if (GetRowTop(cell.PRow) + cell.PRow.Height <= bottom)
            {
                return;
            }
            int room = bottom - TColumns.Height - cell.PRow.Height;
            int top = visibleIndex;
            for (int index = rowIndex - 1; index >= 0 && room > 0; index--)
            {
                TRow row = GetRowAtGridIndex(index);
                if (!row.Visible)
                {
                    continue;
                }
                room -= row.Height;
                if (room >= 0)
                {
                    top--;
                }
            }
            SetTopRow(top);
        }

        /// <summary>
        /// Makes the visible row at visibleIndex the top row.
        /// </summary>
        private void SetTopRow(int visibleIndex)
        {
            visibleIndex = Math.Max(0, Math.Min(visibleIndex, GetVisibleRowsCount()));
            if (visibleIndex == vScrollBar_Value_Real)
            {
                return;
            }
            vScrollBar_Value_Real = visibleIndex;
            VScrollValueChanged?.Invoke(visibleIndex);
            Invalidate();
        }

        #endregion

        #region Selection

        /// <summary>
        /// Adds the cell to the selection and to the block being selected; it takes the focus
        /// when no cell has it.
        /// </summary>
        public void SelectCell(TCell cell, bool doInvalidate)
        {
            if (cell == null)
            {
                return;
            }
            if (FocusedCell == null)
            {
                FocusedCell = cell;
            }
            SelectedCells.Add(cell);
            if (SelectedCells.FirstSelectedCell == null)
            {
                SelectedCells.FirstSelectedCell = cell;
            }
            if (cell.PRow.Tag != null)
            {
                SelectedItems.Add(cell.PRow.Tag);
            }
            SelectedCells.ForceUpdateBorders();
            if (doInvalidate)
            {
                Invalidate();
            }
            RaiseSelectionChanged();
        }

        /// <summary>
        /// Adds the whole row (all its cells) to the selection.
        /// </summary>
        public void SelectRow(TRow row, bool doInvalidate)
        {
            if (row == null)
            {
                return;
            }
            SelectedRows.Add(row);
            row.Selected = true;
            if (row.Tag != null)
            {
                SelectedItems.Add(row.Tag);
            }
            SelectedCells.ForceUpdateBorders();
            if (doInvalidate)
            {
                Invalidate();
            }
            RaiseSelectionChanged();
        }

        private void SelectColumn(TColumn column)
        {
            column.Selected = true;
            SelectedColumns.Add(column);
            foreach (TRow row in TRows)
            {
                if (row.Visible && row.Tag != null)
                {
                    SelectedItems.Add(row.Tag);
                }
            }
        }

        /// <summary>
        /// Selects the block of cells between two cells (hidden rows and the first column left
        /// out); the first cell stays the one the block is anchored to.
        /// </summary>
        private void SelectBlock(TCell from, TCell to)
        {
            int firstRow = GetGridIndex(from.PRow);
            int lastRow = GetGridIndex(to.PRow);
            SelectRange(Math.Min(firstRow, lastRow), Math.Max(firstRow, lastRow), Math.Min(from.PColumn.ColumnIndex, to.PColumn.ColumnIndex), Math.Max(from.PColumn.ColumnIndex, to.PColumn.ColumnIndex));
            SelectedCells.FirstSelectedCell = from;
        }

        private void SelectRange(int firstRow, int lastRow, int firstColumn, int lastColumn)
        {
            SelectAll(false);
            for (int index = firstRow; index <= lastRow; index++)
            {
                TRow row = GetRowAtGridIndex(index);
                if (row == null || !row.Visible)
                {
                    continue;
                }
                for (int columnIndex = Math.Max(1, firstColumn); columnIndex <= lastColumn; columnIndex++)
                {
                    SelectedCells.Add(row.Cells[columnIndex]);
                }
                if (row.Tag != null)
                {
                    SelectedItems.Add(row.Tag);
                }
            }
            SelectedCells.ForceUpdateBorders();
            Invalidate();
            RaiseSelectionChanged();
        }

        /// <summary>
        /// Puts the selected tasks and resources in their lists and tells the screen.
        /// </summary>
        public void RaiseSelectionChanged()
        {
            SelectedTasks.Clear();
            SelectedResources.Clear();
            foreach (object item in SelectedItems.ToArrayList())
            {
                if (item is Task)
                {
                    SelectedTasks.Add(item);
                }
                else if (item is Resource)
                {
                    SelectedResources.Add(item);
                }
            }
            ScreenControlParent?.RaiseSelectionChanged(this, SelectedItems.ToArrayList());
        }

        public Task GetActiveTask()
        {
            return FocusedCell?.PRow?.Tag as Task;
        }

        /// <summary>
        /// Keeps the selection by row and column indexes (and the focus with withFocus), so it
        /// can be put back after the rows are built again.
        /// </summary>
        public void SaveSelection(bool withFocus)
        {
            saved_SelectedRows = SelectedRows.Select(row => row.RowIndex).ToList();
            saved_SelectedColumns = SelectedColumns.Select(column => column.ColumnIndex).ToList();
            saved_SelectedCells.Clear();
            saved_SelectedGroups.Clear();
            saved_SelectedGroupsCellsDict.Clear();
            foreach (TCellsGroup group in SelectedCells.Groups)
            {
                List<Point> places = group.Select(cell => new Point(cell.PColumn.ColumnIndex, cell.PRow.RowIndex)).ToList();
                saved_SelectedGroups.Add(group);
                saved_SelectedGroupsCellsDict[group] = places;
                saved_SelectedCells.AddRange(places);
            }
            if (withFocus)
            {
                saved_FocusCell = GetCellIndex(FocusedCell);
            }
        }

        /// <summary>
        /// Selects again what SaveSelection kept: whole rows and columns, else the cell blocks.
        /// Places that no longer exist are left out.
        /// </summary>
        public void RestoreSelection(bool withFocus)
        {
            SelectAll(false);
            foreach (int index in saved_SelectedRows)
            {
                TRow row = GetRowAtGridIndex(index);
                if (row != null)
                {
                    SelectedCells.CreateNewGroup();
                    SelectedRows.Add(row);
                    row.Selected = true;
                    SelectedItems.Add(row.Tag);
                }
            }
            foreach (int index in saved_SelectedColumns)
            {
                if (index < TColumns.Count)
                {
                    SelectedCells.CreateNewGroup();
                    SelectColumn(TColumns[index]);
                }
            }
            if (saved_SelectedRows.Count == 0 && saved_SelectedColumns.Count == 0)
            {
                foreach (TCellsGroup group in saved_SelectedGroups)
                {
                    SelectedCells.CreateNewGroup();
                    foreach (Point place in saved_SelectedGroupsCellsDict[group])
                    {
                        TRow row = GetRowAtGridIndex(place.Y);
                        if (row != null && place.X < row.Cells.Count)
                        {
                            SelectedCells.Add(row.Cells[place.X]);
                            SelectedItems.Add(row.Tag);
                        }
                    }
                }
            }
            if (withFocus && TRows.Count + TRowsEmpty.Count > 0)
            {
                TCell focus = SetCellByIndex(saved_FocusCell, true);
                if (focus != null)
                {
                    FocusedCell = focus;
                }
            }
            SelectedCells.ForceUpdateBorders();
            Invalidate();
            RaiseSelectionChanged();
        }

        /// <summary>
        /// Tells the user why the selection cannot be copied, filled or pasted; with
        /// restoreSelection the saved selection is put back.
        /// </summary>
        private void TreatSelectionException(SelectionException exception, bool restoreSelection)
        {
            HMessageBox.Show(Global.lang.ValueForKey(exception.Message), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (restoreSelection)
            {
                RestoreSelection(true);
            }
        }

        #endregion

        #region Clipboard

        /// <summary>
        /// Pastes the text on the clipboard (tab between fields, one line per row) from the top
        /// left selected cell on; lines that reach the empty rows make new items. In a session
        /// the paste goes to the server.
        /// </summary>
        public void PasteFromClipboard()
        {
            if (FocusedCell == null || mFile == null)
            {
                return;
            }
            IDataObject data = Clipboard.GetDataObject();
            string unicodeText = data?.GetData(DataFormats.UnicodeText) as string;
            if (IsCollaborative)
            {
                var clipboardData = new ClipboardData
                {
                    UnicodeText = unicodeText,
                    ClipboardFormatJson = data?.GetData("ClipboardFormat") as string,
                };
                BitMatrix selection = GetSelectedCellsFromGrid();
                CollaborationManager.Instance.Paste(clipboardData, GetCollaborationViewModel(selection), GetCollaborativeSharedObjectDictionaryForPaste(selection, clipboardData));
                return;
            }
            if (string.IsNullOrEmpty(unicodeText))
            {
                return;
            }
            TCell anchor = SelectedCells.TopLeftCell ?? FocusedCell;
            var args = new TCell.UpdateFieldEventArgs();
            TCell rowStart = anchor;
            foreach (string line in unicodeText.Replace("\r\n", "\n").TrimEnd('\n').Split('\n'))
            {
                if (rowStart == null)
                {
                    break;
                }
                object item = rowStart.Tag;
                TCell cell = rowStart;
                foreach (string value in line.Split('\t'))
                {
                    if (cell == null)
                    {
                        break;
                    }
                    item = cell.WriteText(value, item, args);
                    cell = NextCell(cell, false);
                }
                rowStart = NextRow(rowStart);
            }
            Global.app.changesWereMade = true;
            ScreenControlParent.RefreshScreen(args.NewItemAdded, true);
        }

        /// <summary>
        /// Empties the fields of the selected cells that can be empty; the others keep their
        /// values.
        /// </summary>
        public void ClearContents()
        {
            foreach (TCell cell in SelectedCells.ToList())
            {
                if (cell.Fixed || cell.Tag == null)
                {
                    continue;
                }
                try
                {
                    if (cell.Tag is Task task)
                    {
                        task.SetField(cell.FieldType, string.Empty);
                    }
                    else if (cell.Tag is Resource resource)
                    {
                        resource.SetField(cell.FieldType, string.Empty);
                    }
                }
                catch (Exception exception) when (exception is FormatException || exception is ArgumentException)
                {
                }
            }
            Global.app.changesWereMade = true;
            ScreenControlParent.RefreshScreen(false, true);
        }

        #endregion

        #region Mouse and keyboard

        private void GridControl_Load(object sender, EventArgs e)
        {
            columnTooltipTimer.Interval = 500;
            columnTooltipTimer.Tick += ColumnTooltipTimer_Tick;
            Disposed += (s, args) => columnTooltipTimer.Dispose();
        }

        /// <summary>
        /// Hides the column tooltip once the pointer has left both the header and the tooltip.
        /// </summary>
        private void ColumnTooltipTimer_Tick(object sender, EventArgs e)
        {
            Point place = PointToClient(Cursor.Position);
            if (ClientRectangle.Contains(place) && place.Y < TColumns.Height)
            {
                return;
            }
            columnTooltipTimer.Stop();
            hoveredHeaderColumn = -1;
            Global.app.columnTooltip1.HideIfMouseOutsideTooltip();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            clickedLocation = e.Location;
            if (TColumns == null || TColumns.Count == 0 || (EditControl != null && !HideEditControl()))
            {
                return;
            }
            if (e.Y < TColumns.Height)
            {
                HeaderMouseDown(e);
                return;
            }
            if (e.Button == MouseButtons.Left && IsMouseOnFillControl(e.Location))
            {
                _inFillAction = true;
                SelectedCells.FillSelection = SelectedCells.ToList();
                return;
            }
            TRow row = GetRowAtPoint(e.Y, out int top);
            int columnIndex = GetColumnAt(e.X);
            if (row == null || columnIndex < 0)
            {
                return;
            }
            if (columnIndex == 0)
            {
                if (IsRowSelectable(row))
                {
                    RowHeaderMouseDown(row, e);
                }
                return;
            }
            TCell cell = row.Cells[columnIndex];
            if (e.Button == MouseButtons.Left && usePlusMinus && cell.HasPlusMinus && cell.GetPlusMinusBounds(GetColumnStart(columnIndex), top).Contains(e.Location))
            {
                int index = TRows.IndexOf(row);
                if (row.Expanded)
                {
                    OnBeforeCollapse(index, this);
                }
                else
                {
                    OnBeforeExpand(index, this);
                }
                return;
            }
            if (e.Button == MouseButtons.Right && cell.Selected)
            {
                ShowCellsMenu(e.Location);
                return;
            }
            if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Shift) != 0 && FocusedCell != null)
            {
                SelectBlock(SelectedCells.FirstSelectedCell ?? FocusedCell, cell);
                return;
            }
            if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Control) != 0)
            {
                SelectedCells.CreateNewGroup();
                FocusedCell = cell;
                SelectCell(cell, true);
                return;
            }
            SelectAll(false);
            FocusedCell = cell;
            SelectCell(cell, true);
            if (e.Button == MouseButtons.Left)
            {
                cellstart = cell;
                ExtendSelection = true;
            }
            else if (e.Button == MouseButtons.Right)
            {
                ShowCellsMenu(e.Location);
            }
        }

        /// <summary>
        /// In the header: the edge of a column starts a resize, the first column's box selects
        /// all (its menu lists the tables), a title selects the column (shift: up to the column
        /// selected before; control: in addition) and its menu offers the column commands.
        /// </summary>
        private void HeaderMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && GetColumnAtForResize(e.X) >= 0)
            {
                CStartResize(e.X);
                CResize(e.X);
                return;
            }
            int columnIndex = GetColumnAt(e.X);
            if (columnIndex < 0)
            {
                return;
            }
            if (columnIndex == 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    contextMenuTables.Show(this, e.Location);
                }
                else
                {
                    SelectAll(true);
                }
                return;
            }
            TColumn column = TColumns[columnIndex];
            if (!(e.Button == MouseButtons.Right && column._Selected))
            {
                if ((ModifierKeys & Keys.Shift) != 0 && _selectedFirstColumn != null)
                {
                    int first = Math.Min(_selectedFirstColumn.ColumnIndex, columnIndex);
                    int last = Math.Max(_selectedFirstColumn.ColumnIndex, columnIndex);
                    SelectAll(false);
                    SelectedCells.CreateNewGroup();
                    for (int index = first; index <= last; index++)
                    {
                        SelectColumn(TColumns[index]);
                    }
                    _selectedLastColumn = column;
                }
                else
                {
                    if ((ModifierKeys & Keys.Control) == 0)
                    {
                        SelectAll(false);
                    }
                    SelectedCells.CreateNewGroup();
                    SelectColumn(column);
                    _selectedFirstColumn = column;
                }
                TRow firstRow = TRows.FirstOrDefault(row => row.Visible) ?? (TRowsEmpty.Count > 0 ? TRowsEmpty[0] : null);
                if (firstRow != null)
                {
                    FocusedCell = firstRow.Cells[columnIndex];
                }
                SelectedCells.ForceUpdateBorders();
                Invalidate();
                RaiseSelectionChanged();
            }
            if (e.Button == MouseButtons.Right)
            {
                contextMenuColumns.Show(this, e.Location);
            }
        }

        /// <summary>
        /// The row's header cell selects the whole row (shift: the rows up to the row selected
        /// before; control: in addition) and focuses its first field.
        /// </summary>
        private void RowHeaderMouseDown(TRow row, MouseEventArgs e)
        {
            if (!(e.Button == MouseButtons.Right && row._Selected))
            {
                if ((ModifierKeys & Keys.Shift) != 0 && SelectedFirstRow != null)
                {
                    int first = Math.Min(GetGridIndex(SelectedFirstRow), GetGridIndex(row));
                    int last = Math.Max(GetGridIndex(SelectedFirstRow), GetGridIndex(row));
                    SelectAll(false);
                    SelectedCells.CreateNewGroup();
                    for (int index = first; index <= last; index++)
                    {
                        TRow current = GetRowAtGridIndex(index);
                        if (current != null && current.Visible)
                        {
                            SelectRow(current, false);
                        }
                    }
                }
                else
                {
                    if ((ModifierKeys & Keys.Control) == 0)
                    {
                        SelectAll(false);
                    }
                    SelectedCells.CreateNewGroup();
                    SelectRow(row, false);
                    SelectedFirstRow = row;
                }
                if (row.Cells.Count > 1)
                {
                    FocusedCell = row.Cells[1];
                }
                Invalidate();
            }
            if (e.Button == MouseButtons.Right)
            {
                ShowCellsMenu(e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (TColumns == null || TColumns.Count == 0)
            {
                return;
            }
            if (Resizing)
            {
                CResize(e.X);
                return;
            }
            if (e.Button == MouseButtons.Left && _inFillAction)
            {
                ExtendFill(e.Y);
                return;
            }
            if (e.Button == MouseButtons.Left && ExtendSelection && cellstart != null)
            {
                TRow row = GetRowAtPoint(e.Y, out _);
                int columnIndex = GetColumnAt(e.X);
                if (row != null && columnIndex > 0 && row.Cells[columnIndex] != selectionEnd)
                {
                    selectionEnd = row.Cells[columnIndex];
                    SelectBlock(cellstart, selectionEnd);
                }
                return;
            }
            if (e.Y < TColumns.Height)
            {
                OverCell = new Point(-1, -1);
                int columnIndex = GetColumnAt(e.X);
                Cursor = GetColumnAtForResize(e.X) >= 0 ? Cursors.SizeWE : columnIndex > 0 ? CustomCursors.CursorDownArrow : Cursors.Default;
                ScheduleColumnTooltip(columnIndex);
                return;
            }
            ScheduleColumnTooltip(-1);
            TRow hoveredRow = GetRowAtPoint(e.Y, out _);
            int hoveredColumn = GetColumnAt(e.X);
            if (IsMouseOnFillControl(e.Location))
            {
                Cursor = CustomCursors.CursorCross;
            }
            else
            {
                Cursor = hoveredColumn == 0 && hoveredRow != null ? CustomCursors.CursorRightArrow : Cursors.Default;
            }
            int rowIndex = hoveredRow == null ? -1 : TRows.IndexOf(hoveredRow);
            OverCell = rowIndex >= 0 && hoveredColumn >= 0 ? new Point(rowIndex, hoveredColumn) : new Point(-1, -1);
        }

        /// <summary>
        /// While the fill handle is dragged, the selection covers the fill's columns from its
        /// rows to the row under the pointer.
        /// </summary>
        private void ExtendFill(int y)
        {
            List<TCell> fill = SelectedCells.FillSelection;
            TRow row = GetRowAtPoint(y, out _);
            if (fill.Count == 0 || row == null)
            {
                return;
            }
            int target = GetGridIndex(row);
            int firstRow = Math.Min(target, fill.Min(cell => GetGridIndex(cell.PRow)));
            int lastRow = Math.Max(target, fill.Max(cell => GetGridIndex(cell.PRow)));
            TCell anchor = SelectedCells.FirstSelectedCell;
            SelectRange(firstRow, lastRow, fill.Min(cell => cell.PColumn.ColumnIndex), fill.Max(cell => cell.PColumn.ColumnIndex));
            SelectedCells.FirstSelectedCell = anchor;
            SelectedCells.FillSelection = fill;
        }

        /// <summary>
        /// Over a column title, the column's description is shown after the tooltip's delay;
        /// columnIndex -1 (off the titles) lets the timer hide it.
        /// </summary>
        private void ScheduleColumnTooltip(int columnIndex)
        {
            if (columnIndex == hoveredHeaderColumn)
            {
                return;
            }
            ColumnTooltip tooltip = Global.app.columnTooltip1;
            hoveredHeaderColumn = columnIndex;
            if (columnIndex <= 0 || tooltip.Parent == null)
            {
                return;
            }
            tooltip.HideNow();
            Point location = tooltip.Parent.PointToClient(PointToScreen(new Point(GetColumnStart(columnIndex), TColumns.Height)));
            if (tooltip.SetDataSuccessfuly(mView == null || mView.ItemsType != ClassType.Resource, TColumns[columnIndex].FieldType, location))
            {
                tooltip.isScheduledToShow = true;
                tooltip.timerUntilVisible.Start();
                columnTooltipTimer.Start();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Resizing)
            {
                CEndResize();
                return;
            }
            if (_inFillAction)
            {
                _inFillAction = false;
                FillInGrid(FillType.Down);
                Invalidate();
            }
            ExtendSelection = false;
            cellstart = null;
            selectionEnd = null;
        }

        /// <summary>
        /// A double click edits the cell; on a title it opens the column's settings, on a
        /// column's edge it fits the column to its texts.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button != MouseButtons.Left || TColumns == null || TColumns.Count == 0)
            {
                return;
            }
            if (e.Y < TColumns.Height)
            {
                int edge = GetColumnAtForResize(e.X);
                if (edge >= 0)
                {
                    ApplyBestFit(edge);
                }
                else if (GetColumnAt(e.X) > 0)
                {
                    menuColumnSettings_Click(this, EventArgs.Empty);
                }
                return;
            }
            TRow row = GetRowAtPoint(e.Y, out _);
            int columnIndex = GetColumnAt(e.X);
            if (row == null || columnIndex <= 0 || EditControl != null)
            {
                return;
            }
            StartEditing(row.Cells[columnIndex], true);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            OverCell = new Point(-1, -1);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (TRows == null || (EditControl != null && !HideEditControl()))
            {
                return;
            }
            SetTopRow(vScrollBar_Value_Real - Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines);
        }

        /// <summary>
        /// A touch drag scrolls the grid: up and down by rows, sideways by columns.
        /// </summary>
        private void c1TouchEventProvider1_ManipulationDelta(object sender, C1.Win.TouchToolKit.ManipulationDeltaEventArgs e)
        {
            if (TRows == null || TRows.Count == 0)
            {
                return;
            }
            PointF translation = e.DeltaManipulation.Translation;
            int rows = (int)(translation.Y / TRows[0].LineHeight);
            if (rows != 0)
            {
                SetTopRow(vScrollBar_Value_Real - rows);
            }
            int columns = (int)(translation.X / TColumn.PixelsPerCharacter / 10);
            if (columns != 0)
            {
                ScrollHTo(Math.Max(hScrollBar.Minimum, Math.Min(hScrollBar.Value - columns, hScrollBar.Maximum - hScrollBar.LargeChange + 1)));
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Tab:
                case Keys.Enter:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Arrows move the focus (shift: the selection grows from its anchor), Tab and Enter
        /// move on to the next cell and row, F2 edits, Delete clears, Insert adds an item; the
        /// usual control keys select all, copy, cut and paste.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            KeyControl = e.Control;
            KeyShift = e.Shift;
            if (FocusedCell == null || TColumns == null)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Up:
                    MoveFocus(PreviousRow(e.Shift ? selectionEnd ?? FocusedCell : FocusedCell), e.Shift);
                    break;
                case Keys.Down:
                    MoveFocus(NextRow(e.Shift ? selectionEnd ?? FocusedCell : FocusedCell), e.Shift);
                    break;
                case Keys.Left:
                    MoveFocus(PreviousCell(e.Shift ? selectionEnd ?? FocusedCell : FocusedCell, false), e.Shift);
                    break;
                case Keys.Right:
                    MoveFocus(NextCell(e.Shift ? selectionEnd ?? FocusedCell : FocusedCell, false), e.Shift);
                    break;
                case Keys.Tab:
                    MoveFocus(e.Shift ? PreviousCell(FocusedCell, true) : NextCell(FocusedCell, true), false);
                    break;
                case Keys.Enter:
                    MoveFocus(e.Shift ? PreviousRow(FocusedCell) : NextRow(FocusedCell), false);
                    break;
                case Keys.F2:
                    StartEditing(FocusedCell, true);
                    break;
                case Keys.Delete:
                    ClearContents();
                    break;
                case Keys.Insert:
                    menuCellsNewItem_Click(this, EventArgs.Empty);
                    break;
                case Keys.A when e.Control:
                    SelectAll(true);
                    break;
                case Keys.C when e.Control:
                    CopyToClipboard();
                    break;
                case Keys.X when e.Control:
                    menuCellsCut_Click(this, EventArgs.Empty);
                    break;
                case Keys.V when e.Control:
                    PasteFromClipboard();
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            KeyControl = e.Control;
            KeyShift = e.Shift;
        }

        /// <summary>
        /// Typing on a cell starts editing it with the character typed; the arrows then leave
        /// the cell.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (EditControl != null || FocusedCell == null || char.IsControl(e.KeyChar) || KeyControl)
            {
                return;
            }
            characterKey = true;
            if (!ShowEditControl(FocusedCell) && EditControl != null)
            {
                EditControl.Text = e.KeyChar.ToString();
                FocusEditControl();
                if (EditControl is WpfTextBox textBox)
                {
                    textBox.SelectionStart = textBox.Text.Length;
                }
                _wasEnteredByMouse = false;
            }
            characterKey = false;
            e.Handled = true;
        }

        private void MoveFocus(TCell target, bool extend)
        {
            if (target == null)
            {
                return;
            }
            if (extend)
            {
                selectionEnd = target;
                SelectBlock(SelectedCells.FirstSelectedCell ?? FocusedCell, target);
            }
            else
            {
                selectionEnd = null;
                SelectAll(false);
                FocusedCell = target;
                SelectCell(target, true);
            }
            EnsureVisible(target);
        }

        /// <summary>
        /// Opens the cell's editor as a click or F2 does: the arrows move inside it.
        /// </summary>
        private void StartEditing(TCell cell, bool enteredByMouse)
        {
            if (cell == null || cell.Fixed)
            {
                return;
            }
            if (!ShowEditControl(cell) && EditControl != null)
            {
                FocusEditControl();
                _wasEnteredByMouse = enteredByMouse;
            }
        }

        private void FocusEditControl()
        {
            EditControl.Focus();
            if (EditControl is WpfTextBox wpfTextBox)
            {
                wpfTextBox.Focus();
            }
        }

        #endregion

        #region Menus

        private TColumn MenuColumn => FocusedCell?.PColumn ?? _selectedFirstColumn;

        /// <summary>
        /// Sets the cell menu for the focused row's item (task or resource, its hyperlink) and
        /// shows it.
        /// </summary>
        private void ShowCellsMenu(Point location)
        {
            bool resources = mView != null && mView.ItemsType == ClassType.Resource;
            menuCellsInformation.Text = resources ? msgHyperlinkResourceInformation : msgHyperlinkTaskInformation;
            menuCellsNotes.Text = resources ? msgHyperlinkResourceNotes : msgHyperlinkTaskNotes;
            menuCellsScrollTo.Visible = !resources;
            menuCellsDeleteItem.Enabled = FocusedCell?.PRow.Tag != null;
            menuCellsPaste.Enabled = Clipboard.ContainsText();
            bool hasHyperlink = !string.IsNullOrEmpty(GetHyperlinkAddress());
            if (hasHyperlink && !contextMenuCells.MenuItems.Contains(menuCellsHyperlinkItem))
            {
                contextMenuCells.MenuItems.Add(menuCellsSeparator3);
                contextMenuCells.MenuItems.Add(menuCellsHyperlinkItem);
            }
            else if (!hasHyperlink && contextMenuCells.MenuItems.Contains(menuCellsHyperlinkItem))
            {
                contextMenuCells.MenuItems.Remove(menuCellsSeparator3);
                contextMenuCells.MenuItems.Remove(menuCellsHyperlinkItem);
            }
            contextMenuCells.Show(this, location);
        }

        /// <summary>
        /// The focused task's hyperlink address, with its sub-address after '#'.
        /// </summary>
        private string GetHyperlinkAddress()
        {
            Task task = GetActiveTask();
            if (task == null || string.IsNullOrEmpty(task.HyperlinkAddress))
            {
                return null;
            }
            return string.IsNullOrEmpty(task.HyperlinkSubAddress) ? task.HyperlinkAddress : task.HyperlinkAddress + "#" + task.HyperlinkSubAddress;
        }

        private void contextMenuColumns_Popup(object sender, EventArgs e)
        {
            TColumn column = MenuColumn;
            NiceMenuImage.SetMenuImage(menuColumnWrapText, column != null && column.Column.ContentWrapping ? "6" : "5");
        }

        private void contextMenuTables_Popup(object sender, EventArgs e)
        {
            foreach (MenuItem item in contextMenuTables.MenuItems)
            {
                item.Checked = mTable != null && item.Text == mTable.Name;
            }
        }

        private void menuTablesTable_Click(object sender, EventArgs e)
        {
            Global.app.SwitchToTable(((MenuItem)sender).Text, true);
        }

        private void menuMoreTables_Click(object sender, EventArgs e)
        {
            using (var moreTables = new Velvario.GalraLix.Forms.MoreTables())
            {
                if (moreTables.ShowDialog(this) == DialogResult.OK)
                {
                    RefillAfterTableChange();
                }
            }
        }

        /// <summary>
        /// Fills the screen again after its table changed, as switching tables does.
        /// </summary>
        private void RefillAfterTableChange()
        {
            Global.app.changesWereMade = true;
            ScreenControlParent.Fill(mFile, mView.Name);
            ScreenControlParent.ActionsAfterActivated();
        }

        internal void menuColumnInsert_Click(object sender, EventArgs e)
        {
            TColumn column = MenuColumn;
            if (mTable == null || column == null)
            {
                return;
            }
            using (var definition = new ColumnDefinition(mTable, column.GetColumnBase(), true))
            {
                if (definition.ShowDialog(this) == DialogResult.OK)
                {
                    RefillAfterTableChange();
                }
            }
        }

        internal void menuColumnSettings_Click(object sender, EventArgs e)
        {
            TColumn column = MenuColumn;
            if (mTable == null || column == null)
            {
                return;
            }
            using (var definition = new ColumnDefinition(mTable, column.GetColumnBase(), false))
            {
                if (definition.ShowDialog(this) == DialogResult.OK)
                {
                    RefillAfterTableChange();
                }
            }
        }

        /// <summary>
        /// Takes the column out of the table; when it is among the selected columns, all of them.
        /// </summary>
        internal void menuColumnHide_Click(object sender, EventArgs e)
        {
            TColumn column = MenuColumn;
            if (mTable == null || column == null)
            {
                return;
            }
            IEnumerable<TColumn> hidden = SelectedColumns.Contains(column) ? SelectedColumns.ToList() : new List<TColumn> { column };
            foreach (TColumn hide in hidden)
            {
                mTable.Columns.Remove(hide.GetColumnBase());
            }
            RefillAfterTableChange();
        }

        /// <summary>
        /// Turns the wrapping of the column's texts on or off and sets the rows' heights for it.
        /// </summary>
        private void menuColumnWrapText_Click(object sender, EventArgs e)
        {
            TColumn column = MenuColumn;
            if (column == null)
            {
                return;
            }
            column.Column.ContentWrapping = !column.Column.ContentWrapping;
            foreach (TRow row in TRows)
            {
                int rows = row.Rows;
                row.SetRows(true);
                if (row.Rows != rows)
                {
                    RaiseNumberOfRowsForRowChanged(row.RowIndex, row.Rows, false);
                }
            }
            Global.app.changesWereMade = true;
            Invalidate();
            ScreenControlParent?.Invalidate(true);
        }

        private void menuColumnBestFit_Click(object sender, EventArgs e)
        {
            TColumn column = MenuColumn;
            if (column != null)
            {
                ApplyBestFit(column.ColumnIndex);
            }
        }

        internal void menuColumnSort_Click(object sender, EventArgs e)
        {
            if (mView == null)
            {
                return;
            }
            using (var sort = new Velvario.GalraLix.Forms.SoloSort(mView.ItemsType, mView))
            {
                if (sort.ShowDialog(this) == DialogResult.OK)
                {
                    Global.app.SwitchFill = true;
                    RefillAfterTableChange();
                    Global.app.SwitchFill = false;
                }
            }
        }

        /// <summary>
        /// The ribbon's Sort items: the view sorted by the field (its ID), ascending, as the sort
        /// dialog writes it.
        /// </summary>
        internal void SortBy(int field)
        {
            mView.Sort_Criteria_1 = field;
            mView.Sort_Criteria_1_Ascending = true;
            Global.app.SwitchFill = true;
            RefillAfterTableChange();
            Global.app.SwitchFill = false;
        }

        internal void menuCellsCut_Click(object sender, EventArgs e)
        {
            if (CopyToClipboard())
            {
                ClearContents();
            }
        }

        private void menuCellsCopy_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        private void menuCellsPaste_Click(object sender, EventArgs e)
        {
            PasteFromClipboard();
        }

        private void menuCellsClearContents_Click(object sender, EventArgs e)
        {
            ClearContents();
        }

        private void menuCellsNewItem_Click(object sender, EventArgs e)
        {
            if (mView == null)
            {
                return;
            }
            if (mView.ItemsType == ClassType.Resource)
            {
                InsertResource();
            }
            else
            {
                InsertTask();
            }
        }

        private void menuCellsDeleteItem_Click(object sender, EventArgs e)
        {
            if (mView == null)
            {
                return;
            }
            if (mView.ItemsType == ClassType.Resource)
            {
                DeleteResource();
            }
            else
            {
                DeleteTask();
            }
        }

        private void menuCellsInformation_Click(object sender, EventArgs e)
        {
            ScreenControlParent.TaskInformation();
        }

        private void menuCellsNotes_Click(object sender, EventArgs e)
        {
            ScreenControlParent.TaskNotes();
        }

        /// <summary>
        /// Opens the focused task's hyperlink after the user agreed to the warning.
        /// </summary>
        private void menuCellsHyperlinkOpen_Click(object sender, EventArgs e)
        {
            string address = GetHyperlinkAddress();
            if (address == null || HMessageBox.Show(msgOpenLinkWarning, Global.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                Process.Start(address);
            }
            catch (Exception exception) when (exception is System.ComponentModel.Win32Exception || exception is FileNotFoundException)
            {
                HMessageBox.Show(msgHyperlinkWarning, Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void menuCellsHyperlinkOpenNew_Click(object sender, EventArgs e)
        {
            menuCellsHyperlinkOpen_Click(sender, e);
        }

        private void menuCellsHyperlinkCopy_Click(object sender, EventArgs e)
        {
            string address = GetHyperlinkAddress();
            if (address != null)
            {
                Clipboard.SetText(address);
            }
        }

        /// <summary>
        /// Saves the hyperlink as an Internet shortcut file where the user chooses.
        /// </summary>
        private void menuCellsHyperlinkAddToFavorites_Click(object sender, EventArgs e)
        {
            string address = GetHyperlinkAddress();
            if (address == null)
            {
                return;
            }
            Task task = GetActiveTask();
            saveFavorites.FileName = (string.IsNullOrEmpty(task.Hyperlink) ? task.Name : task.Hyperlink) + ".url";
            if (saveFavorites.ShowDialog(this) == DialogResult.OK)
            {
                File.WriteAllText(saveFavorites.FileName, "[InternetShortcut]\r\nURL=" + address + "\r\n");
            }
        }

        /// <summary>
        /// ByPass true loads the dictionary texts even for English; otherwise English keeps the
        /// designer's texts.
        /// </summary>
        public void SetLanguage(bool ByPass)
        {
            if (!ByPass && Global.Language == "En")
            {
                return;
            }
            menuColumnInsert.Text = Global.lang.FENVEVEXDictionary["kGrid_InsertColumn"].ToString();
            menuColumnHide.Text = Global.lang.FENVEVEXDictionary["kGrid_HideColumn"].ToString();
            menuColumnWrapText.Text = Global.lang.FENVEVEXDictionary["kGrid_WrapText"].ToString();
            menuColumnBestFit.Text = Global.lang.FENVEVEXDictionary["kGrid_BestFit"].ToString();
            menuColumnSettings.Text = Global.lang.FENVEVEXDictionary["kGrid_ColumnSettings"].ToString();
            menuColumnSort.Text = Global.lang.FENVEVEXDictionary["kGrid_SortBy"].ToString();
            menuMoreTables.Text = Global.lang.FENVEVEXDictionary["kGrid_MoreTables"].ToString();
            menuCellsCut.Text = Global.lang.FENVEVEXDictionary["kGrid_CutCell"].ToString();
            menuCellsCopy.Text = Global.lang.FENVEVEXDictionary["kGrid_CopyCell"].ToString();
            menuCellsPaste.Text = Global.lang.FENVEVEXDictionary["kGrid_Paste"].ToString();
            menuCellsNewItem.Text = Global.lang.FENVEVEXDictionary["kGrid_NewItem"].ToString();
            menuCellsDeleteItem.Text = Global.lang.FENVEVEXDictionary["kGrid_DeleteItem"].ToString();
            menuCellsScrollTo.Text = Global.lang.FENVEVEXDictionary["kGrid_ScrollTo"].ToString();
            menuCellsClearContents.Text = Global.lang.FENVEVEXDictionary["kGrid_ClearContents"].ToString();
            menuCellsHyperlinkItem.Text = Global.lang.FENVEVEXDictionary["kGrid_Hyperlink"].ToString();
            menuCellsHyperlinkOpen.Text = Global.lang.FENVEVEXDictionary["kGrid_HyperlinkOpen"].ToString();
            menuCellsHyperlinkOpenNew.Text = Global.lang.FENVEVEXDictionary["kGrid_HyperlinkOpenNew"].ToString();
            menuCellsHyperlinkCopy.Text = Global.lang.FENVEVEXDictionary["kGrid_HyperlinkCopy"].ToString();
            menuCellsHyperlinkAddToFavorites.Text = Global.lang.FENVEVEXDictionary["kGrid_HyperlinkAddToFavorites"].ToString();
        }

        #endregion
    }
}
