/*
 * Rebuilds a Gantt grid and chart in place when project data changes during a shared editing
 * session, while keeping the local user's focus, selection and highlight, and marks the cells
 * other users are focused on or editing. CollaborativeRefresh runs on the UI thread under
 * CollaborationManager.MppLocker. It saves the focus position, refills the view from
 * Global.app.mFile, restores the position, and then calls UpdateFocusCells to re-mark remote
 * users' cells from the last list it received. UpdateFocusCells keeps the cells and rows it marked
 * in two lists, so it can unmark them before the next update.
 */
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.Screens.Gantt_Chart;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using CollaborationService.Shared.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velvario.GalraLix.Screens.Collaborative_Gantt_Chart
{
    public class CollaborativeGanttChart : SGanttChart
    {
        /// <summary>
        /// Cells that the last UpdateFocusCells call coloured for remote users; they are reset at
        /// the start of the next call.
        /// </summary>
        private readonly List<TCell> _focusedCells = new List<TCell>();
        /// <summary>
        /// Rows marked as being edited remotely when no matching cell could be found; they are
        /// cleared the same way as _focusedCells.
        /// </summary>
        private readonly List<TRow> _rowsInEdit = new List<TRow>();
        private readonly object _locker = new object();
        public bool IsFilterOrAutoFilterUsed = false;
        /// <summary>
        /// While a collaboration connection is open, the grid is not refilled here;
        /// CollaborationManager is asked to update the task fields instead. Without a connection,
        /// the base fill runs as usual.
        /// </summary>
        public override void Fill(MPPFile mFile, string ViewName)
        {
            if (!CollaborationManager.Instance.Connected)
            {
                base.Fill(mFile, View.Name);
            }
            else
            {
                CollaborationManager.Instance.UpdateTaskOtherFields(true);
            }
        }

        List<int> _selectedRows = new List<int>();
        List<int> _selectedColumns = new List<int>();
        /// <summary>
        /// Invoke moves the whole refresh onto the UI thread. The MPP lock is held while the grid
        /// is rebuilt, so the project data cannot change partway through. When fill is true, the
        /// base view is refilled first. When refreshEmptyRows is true, the empty-row collection is
        /// rebuilt.
        /// </summary>
        public void CollaborativeRefresh(bool refreshEmptyRows = false, bool fill = false)
        {
            this.Invoke(new Action(() =>
            {

                var mFile = Global.app.mFile;
                lock (CollaborationManager.MppLocker)
                {
                    if (fill)
                    {
                        base.Fill(mFile, View.Name);
                    }

                    var focusedCell = gridControl.FocusedCell;
                    var focusedRowIndex = -1;
                    var focusedColumnIndex = -1;
                    var focusedRowIsInEmptyRows = false;
                    int prevRowsEmptyCount = gridControl.TRows.Count; //currently used for positioning focused row when updating

                    if (focusedCell != null)
                    {
                        // The focus is saved as column and row indexes before the refill, because
                        // the TRow objects may be replaced. A later lookup can then fall back to
                        // these positions.
                        focusedColumnIndex = focusedCell.PRow.Cells.IndexOf(focusedCell);
                        focusedRowIndex = focusedCell.PRow.ParentGrid.TRows.IndexOf(focusedCell.PRow);
                        if (focusedRowIndex == -1)
                        {
                            // A row that is not among the task rows is taken to be one of the
                            // trailing empty rows, and its index is counted within TRowsEmpty.
                            focusedRowIndex = focusedCell.PRow.ParentGrid.TRowsEmpty.IndexOf(focusedCell.PRow);
                            focusedRowIsInEmptyRows = true;
                        }
                    }


                    var highLightPosition = gridControl.Highlight;

                    SaveGridSelection();
                    ClearGridSelection();

                    // The task count drops by one when the project summary task (UniqueID 0)
                    // exists but is hidden. For example, 21 tasks with a hidden summary give 20,
                    // so a view showing 20 tasks counts as unfiltered.
                    var tasksCount = mFile.AllTasks.Count;

                    if (!mFile.ProjectHeader.ShowProjectSummaryTask)
                    {
                        if (mFile.TasksUniqueIDs.Contains(0))
                            tasksCount--;
                    }

                    View.Fill(mFile, "Collaborative Gantt Chart");

                    View.AllTasks = View.AllFiltredTasks;

                    // If the filtered view holds fewer tasks than the adjusted project total, a
                    // filter or autofilter is in effect.
                    IsFilterOrAutoFilterUsed = (tasksCount != View.AllTasks.Count);
                    RefreshScreen();
                    if (refreshEmptyRows)
                    {
                        // A fresh empty-row collection is filled with EmptyRowsCount null entries.
                        // The task rows are then renumbered so their indexes line up again.
                        gridControl.TRowsEmpty = new TRowsCollection(gridControl, gridControl.TColumns);
                        for (int i = 0; i < gridControl.EmptyRowsCount; i++)
                            gridControl.TRowsEmpty.Add(null);
                        gridControl.UpdateRowIndexes(gridControl.TRows);
                    }
                    RestoreGridSelection();
                    if (focusedCell != null)
                    {
                        // A row whose Tag still holds a task can be found again by the task's
                        // UniqueID. A row with no task must be found by its saved index.
                        if (focusedCell.PRow.Tag != null)
                        {
                            SetFocusedCell(focusedCell, focusedColumnIndex);
                        }
                        else
                        {
                            //this situation occured, when the CollaborationManager.Instance.WaitEditResponse was true and need to find row by index before refresh
                            if (!focusedRowIsInEmptyRows)
                            {
                                gridControl.FocusedCell = gridControl.TRows[focusedRowIndex].Cells[focusedColumnIndex];
                            }
                            else if (WasEditting)
                            {
                                // After an edit, an empty row has just become a task, so focus
                                // moves to the first remaining empty row.
                                gridControl.FocusedCell = gridControl.TRowsEmpty[0].Cells[focusedColumnIndex];
                            }
                            else
                            {
                                // focused empty row was removed by another client - find closest row to previous one
                                var currentRowsEmptyCount = gridControl.TRows.Count;
                                // The change in row count shifts the saved index. With 10 rows
                                // before and 12 after, empty row 2 maps to empty row 0. With 8
                                // rows after, it maps to 4, which is cut down to the last empty
                                // row if that is past the end.
                                var emptyRowIndex = (prevRowsEmptyCount - currentRowsEmptyCount) + focusedRowIndex;

                                if (emptyRowIndex >= gridControl.EmptyRowsCount) //index was out of (new) range -> set the last row in new data
                                {
                                    emptyRowIndex = gridControl.EmptyRowsCount - 1;
                                }
                                if (emptyRowIndex >= 0)
                                {
                                    gridControl.FocusedCell = gridControl.TRowsEmpty[emptyRowIndex].Cells[focusedColumnIndex];
                                }
                                else
                                {
                                    // A negative index falls back into the task rows, counted from
                                    // their end. With 10 rows before, 14 after and saved index 1,
                                    // the result is -3, so focus goes to TRows[11].
                                    gridControl.FocusedCell = gridControl.TRows[currentRowsEmptyCount + emptyRowIndex].Cells[focusedColumnIndex];
                                }
                            }
                        }
                    }

                    // Remote users' marks are lost when the grid is rebuilt, so they are applied
                    // again from the last received list, with no extra invalidate.
                    UpdateFocusCells(_latestFocusCellModel, false);
                    gridControl.Highlight = highLightPosition;
                    ScrollRangeUpdate();
                }
                // WasEditting is reset after every refresh, so the first-empty-row choice above
                // only affects the refresh that follows an edit.
                WasEditting = false;
                // While an edit response is still awaited, the cursor is left unchanged.
                if (!CollaborationManager.Instance.WaitEditResponse)
                {
                    Cursor.Current = Cursors.Default;
                }
                gridControl.Invalidate(true);
                ganttControl.Invalidate(true);
            }));

        }

        private void ClearGridSelection()
        {
            gridControl.SelectAll(false);
        }

        private void SaveGridSelection()
        {
            gridControl.SaveSelection(true);
        }

        private void RestoreGridSelection()
        {
            gridControl.RestoreSelection(true);
        }

        public bool WasEditting { get; set; }

        /// <summary>
        /// Looks in the task row with the same UniqueID for a cell of the same field type. It first
        /// tries the saved column index, and if that column's field type no longer matches, it uses
        /// the first cell with that field type. If no row or cell matches, focus is left unchanged.
        /// </summary>
        private void SetFocusedCell(TCell focusedCell, int columnIndex = -1)
        {
            var task = (Task)focusedCell.PRow.Tag;
            var taskId = task.UniqueID;
            var fieldType = focusedCell.PColumn.FieldType;

            TCell newFocusedCell = null;

            foreach (TRow row in gridControl.TRows)
            {
                // can be exception if editable task not matches any tasks on screen - need to check (reproducing - writing in the last column of last task, then rename section header in Excel software).
                if (((Task)row.Tag).UniqueID == taskId)
                {
                    if (columnIndex >= 0 && columnIndex < row.Cells.Count)
                    {
                        if (row.Cells[columnIndex].PColumn.FieldType == fieldType)
                        {
                            newFocusedCell = row.Cells[columnIndex];
                            // This break leaves the row loop directly, so the field-type scan
                            // below is skipped.
                            break;
                        }
                    }

                    foreach (TCell cell in row.Cells)
                    {
                        if (cell.PColumn.FieldType == fieldType)
                        {
                            newFocusedCell = cell;
                            break;
                        }
                    }
                    break;
                }
            }
            if (newFocusedCell != null)
            {
                // UseTimeStampFromSelectCell is switched off only while focus is moved here in
                // code, and it is switched back on right after the assignment.
                CollaborationManager.Instance.UseTimeStampFromSelectCell = false;
                gridControl.FocusedCell = newFocusedCell;
                CollaborationManager.Instance.UseTimeStampFromSelectCell = true;
            }
        }

        /// <summary>
        /// Reloads the grid's items, refreshes both the grid and the Gantt area, and then applies
        /// the default expand state.
        /// </summary>
        private void RefreshScreen()
        {
            gridControl.SetAllItems();
            gridControl.RefreshItems(refreshFillerTask: true, isFromExpandCollapse: false);
            ganttControl.RefreshItems(refreshTaskListArea: true);
            gridControl.DefaultExpand();
        }
        /// <summary>
        /// The last focus list received, kept so that CollaborativeRefresh can apply it again after
        /// a rebuild.
        /// </summary>
        IEnumerable<FocusCellModel> _latestFocusCellModel = new List<FocusCellModel>();
        /// <summary>
        /// Clears every mark made by the previous call and then marks each remote user's focused
        /// cell with that user's colour, plus the user's name when that user is online. The local
        /// user's own entries are skipped. If an entry that is being edited has no matching cell,
        /// the whole row is marked instead.
        /// </summary>
        public void UpdateFocusCells(IEnumerable<FocusCellModel> cells, bool toInvalidate = true)
        {
            var myId = CollaborationManager.Instance.UserId;
            foreach (TCell _focusedCell in _focusedCells)
            {
                _focusedCell.CollaborationColor = Color.Transparent;
                _focusedCell.PRow.ConcurentEditable = false;
                _focusedCell.ConcurentEditable = false;
                _focusedCell.TooltipInCollaborative = null;
            }

            foreach (TRow row in _rowsInEdit)
            {
                row.ConcurentEditable = false;
            }
            _rowsInEdit.Clear();

            _focusedCells.Clear();

            // The list is copied once, so it can be looped over here and also kept for later
            // refreshes.
            var focusedCellModels = cells.ToList();
            foreach (FocusCellModel focusCellModel in focusedCellModels)
            {
                if (focusCellModel.UserId != myId)
                {
                    var mppCell = FindCell(focusCellModel);
                    if (mppCell != null)
                    {
                        mppCell.CollaborationColor =
                            Color.FromArgb(focusCellModel.Color);

                        if (CollaborationManager.Instance.OnlineUsers.ContainsKey(focusCellModel.UserId))
                        {
                            mppCell.TooltipInCollaborative =
                                CollaborationManager.Instance.OnlineUsers[focusCellModel.UserId].Name;
                        }
                        if (focusCellModel.InEdit)
                        {
                            mppCell.PRow.ConcurentEditable = true;
                            mppCell.ConcurentEditable = true;
                        }
                        _focusedCells.Add(mppCell);
                    }
                    else if (focusCellModel.InEdit)
                    {
                        TRow row = FindRow(focusCellModel);
                        if (row != null)
                        {
                            row.ConcurentEditable = true;
                            _rowsInEdit.Add(row);
                        }
                    }
                }
            }

            _latestFocusCellModel = focusedCellModels;
            if (toInvalidate)
            {
                gridControl.Invalidate();
            }
        }

        /// <summary>
        /// A TaskUniqueId of -1 means the cell is in an empty row, found by EmptyRowIndex. An index
        /// outside TRowsEmpty gives null. Once the task is found, the search stops even if no cell
        /// matches the field type.
        /// </summary>
        private TCell FindCell(FocusCellModel focusCellModel)
        {
            if (focusCellModel.TaskUniqueId != -1)
            {
                foreach (TRow row in gridControl.TRows)
                {
                    var task = (Task)row.Tag;
                    if (task.UniqueID == focusCellModel.TaskUniqueId)
                    {
                        foreach (TCell cell in row.Cells)
                        {
                            if (cell.PColumn.FieldType == focusCellModel.FieldType)
                            {
                                return cell;
                            }
                        }

                        break;
                    }
                }
            }
            else if (focusCellModel.EmptyRowIndex >= 0 &&
                     focusCellModel.EmptyRowIndex < gridControl.TRowsEmpty.Count)
            {
                foreach (TCell cell in gridControl.TRowsEmpty[focusCellModel.EmptyRowIndex].Cells)
                {
                    if (cell.PColumn.FieldType == focusCellModel.FieldType)
                    {
                        return cell;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same task-or-empty-row lookup as FindCell but returns the whole row. It gives
        /// null when there is no matching task or when the index is out of range.
        /// </summary>
        private TRow FindRow(FocusCellModel focusCellModel)
        {
            if (focusCellModel.TaskUniqueId != -1)
            {
                foreach (TRow row in gridControl.TRows)
                {
                    var task = (Task)row.Tag;
                    if (task.UniqueID == focusCellModel.TaskUniqueId)
                    {
                        return row;
                    }
                }
            }
            else if (focusCellModel.EmptyRowIndex >= 0 && focusCellModel.EmptyRowIndex < gridControl.TRowsEmpty.Count)
            {
                return gridControl.TRowsEmpty[focusCellModel.EmptyRowIndex];
            }

            return null;
        }

    }
}
