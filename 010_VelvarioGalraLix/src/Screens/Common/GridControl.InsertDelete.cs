/*
 * Implements the grid's edit commands: checking and copying the selection, deleting and inserting
 * tasks and resources (including summary, milestone and recurring tasks), and building the
 * collaboration view model and paste dictionary. Most commands follow one sequence: check the
 * focused cell and selection, convert rows to visible indexes with GetIndex, then call mView or,
 * in collaborative mode, CollaborationManager. Local edits then call SetAllItems, set
 * Global.app.changesWereMade, clear SelectedCells, call RefreshScreen, and refocus a cell by its
 * remembered row and column positions. Because the cell is found by position rather than by the
 * old object, focus lands on whatever row now sits at that index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalvaDor;
using Velvario.GalraLix.Screens.Collaborative_Gantt_Chart;
using ValdeTra;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using ValdeTra.support.CopyPasteCutDelete;
using CollaborationService.Shared.Models;
using ValdeTra.support.Paste_Validation;
using ValdeTra.support.SharedMPPFieldTypes;
using ValdeTra.src.support.Tracking;
using static ValdeTra.src.support.Tracking.Tracking;

namespace Velvario.GalraLix.Screens.Common
{
	public partial class GridControl : System.Windows.Forms.UserControl, System.IDisposable
	{
		#region Members

		/// <summary>
		/// Returns true only when the selected positions form a complete grid: every pairing of a
		/// used row with a used column must be selected. Fixed cells, hidden rows and cells not
		/// found in TRows/TColumns are ignored. The rows and columns don't have to be adjacent, so
		/// columns 0 and 2 in rows 1 and 3 still pass.
		/// </summary>
		public bool SelectionOkForCopyToClipboard(out ArrayList UsedColumns, out ArrayList UsedRows)
		{
			try
			{
				// Both out lists are assigned before any return, so an empty selection yields
				// false with two empty lists.
				UsedColumns = new ArrayList();
				UsedRows = new ArrayList();

				if (SelectedCells.IsEmpty)
				{
					return false;
				}

				GridControl.IntegerComparer comp = new GridControl.IntegerComparer();

				//creando la tabla
				ArrayList tmp = new ArrayList();
				foreach (TCell cell in this.SelectedCells)
				{
					if (!cell.Fixed && cell.PRow.Visible)
					{
						int rowIndex = this.TRows.IndexOf(cell.PRow);
						int colIndex = this.TColumns.IndexOf(cell.PColumn);

						if (rowIndex != -1 && colIndex != -1)
						{
							tmp.Add(new Point(colIndex, rowIndex));
							if (!UsedColumns.Contains(colIndex))
							{
								UsedColumns.Add(colIndex);
							}
							if (!UsedRows.Contains(rowIndex))
							{
								UsedRows.Add(rowIndex);
							}
						}
					}
				}


				//validando si la seleccion es correcta
				if (tmp.Count != UsedRows.Count * UsedColumns.Count)
				{
					return false;
				}

				// After sorting, IndexOf gives each index's rank, which becomes its slot in arr.
				// arr is indexed [column, row].
				UsedColumns.Sort(comp);
				UsedRows.Sort(comp);

				bool[,] arr = new bool[UsedColumns.Count, UsedRows.Count];
				arr.Initialize();

				foreach (Point p in tmp)
				{
					arr[UsedColumns.IndexOf(p.X), UsedRows.IndexOf(p.Y)] = true;
				}

				foreach (var b in arr)
				{
					if (!b)
					{
						return false;
					}
				}

				return true;
			}
			catch (Exception exception)
			{
				// The rethrown exception carries only the prefixed message; the original exception
				// is not attached.
				throw new Exception("GridControl.SelectionOkForCopyToClipboard: " + exception.Message);
			}
		}

		/// <summary>
		/// Builds a rows × columns bit matrix covering filled and empty rows. It combines whole
		/// selected columns, whole selected rows and individual selected cells, addressed by
		/// RowIndex/ColumnIndex rather than by position in TRows.
		/// </summary>
		private BitMatrix GetSelectedCellsFromGrid()
		{
			BitMatrix mat = new BitMatrix(TRows.Count + TRowsEmpty.Count, TColumns.Count);
			int r;

			foreach (TColumn col in SelectedColumns)
			{
				mat.SetColumn(col.ColumnIndex, true);
			}

			foreach (TRow row in SelectedRows)
			{
				r = row.RowIndex;
				mat.SetRow(r, true);
			}

			foreach (TCell cell in SelectedCells)
			{
				r = cell.PRow.RowIndex;
				mat.Set(r, cell.PColumn.ColumnIndex, true);
			}

			return mat;
		}

		public bool CopyToClipboardMPP()
		{
			return true;
		}

		public void DeleteTask()
		{
			// Nothing to delete if there is no focus, or if the focus is on an empty row while at
			// most one item is selected.
			if (this.FocusedCell == null
				|| (FocusedCell.PRow.Tag == null && this.SelectedItems.Count <= 1))
			{
				return;
			}
			// A partial column selection (some but not all columns) blocks deletion. No selected
			// columns, or all of them, is allowed.
			if (SelectedColumns.Count != 0 && SelectedColumns.Count != TColumns.Count)
			{
				return;
			}

			// Kept so its Selected flag can be cleared after focus moves to the replacement cell.
			TCell prevFocusedCell = FocusedCell;

			int fcColumn = this.TColumns.IndexOf(this.FocusedCell.PColumn);
			int fcRow = this.TRows.IndexOf(this.FocusedCell.PRow);
			TCell newFocusedCell;

			// Multiple selected items are deleted as a group; otherwise only the focused row's
			// task is deleted, using its visible index.
			if (SelectedItems.Count > 1)
			{
				mView.DeleteTasks(this.SelectedItems.ToArrayList());
			}
			else
			{
				int FocusedCellRow = GetIndex(this.FocusedCell.PRow);
				if (FocusedCellRow == -1)
				{
					return;
				}
				mView.DeleteTask(FocusedCellRow);
			}

			SetAllItems();
			Global.app.changesWereMade = true;

			SelectedCells.Clear();
			ScreenControlParent.RefreshScreen(true, false);

			// If the focused row was the last one, for example row 4 of 5, only 4 rows remain
			// after the delete, so 4 >= 4 and focus goes to the first empty row. A focused empty
			// row gives -1 and goes to the same place.
			if (fcRow >= this.TRows.Count || fcRow == -1)
			{
				newFocusedCell = this.TRowsEmpty[0].Cells[fcColumn];
			}
			else
			{
				newFocusedCell = this.TRows[fcRow].Cells[fcColumn];
			}

			FocusedCell = null;
			prevFocusedCell.Selected = false;
			SelectCell(newFocusedCell, true);
		}

		/// <summary>
		/// Same guards, deletion and refocus sequence as DeleteTask, applied to resources through
		/// mView's resource methods.
		/// </summary>
		public void DeleteResource()
		{
			if (this.FocusedCell == null
				|| (FocusedCell.PRow.Tag == null && this.SelectedItems.Count <= 1))
			{
				return;
			}

			if (SelectedColumns.Count != 0 && SelectedColumns.Count != TColumns.Count)
			{
				return;
			}

			TCell prevFocusedCell = FocusedCell;

			int fcColumn = this.TColumns.IndexOf(this.FocusedCell.PColumn);
			int fcRow = this.TRows.IndexOf(this.FocusedCell.PRow);
			TCell newFocusedCell;

			if (SelectedItems.Count > 1)
			{
				mView.DeleteResources(this.SelectedItems.ToArrayList());
			}
			else
			{
				int FocusedCellRow = GetIndex(this.FocusedCell.PRow);
				if (FocusedCellRow == -1)
				{
					return;
				}

				mView.DeleteResource(FocusedCellRow);
			}

			SetAllItems();
			Global.app.changesWereMade = true;

			SelectedCells.Clear();
			ScreenControlParent.RefreshScreen(true, false);

			if (fcRow >= this.TRows.Count || fcRow == -1)
			{
				newFocusedCell = this.TRowsEmpty[0].Cells[fcColumn];
			}
			else
			{
				newFocusedCell = this.TRows[fcRow].Cells[fcColumn];
			}

			FocusedCell = null;
			prevFocusedCell.Selected = false;
			SelectCell(newFocusedCell, true);
		}

		internal bool DeleteItem()
		{
			return true;
		}

		/// <summary>
		/// Whole-row selection takes precedence. Otherwise it returns the distinct rows of the
		/// selected cells, in the order they are met.
		/// </summary>
		private ArrayList GetSelectedRows()
		{
			ArrayList rows = new ArrayList();

			if (SelectedRows.Count > 0)
			{
				rows.AddRange(this.SelectedRows);
				return rows;
			}

			foreach (TCell cell in SelectedCells)
			{
				if (!rows.Contains(cell.PRow))
				{
					rows.Add(cell.PRow);
				}
			}

			return rows;
		}

		/// <summary>
		/// Packs a cell position into a Size: Width is the column index and Height is the row
		/// index. A null cell gives (0,0).
		/// </summary>
		public Size GetCellIndex(TCell cell)
		{
			Size index = new Size();
			if (cell == null)
			{
				return index;
			}
			index.Height = cell.PRow.RowIndex;
			index.Width = cell.PColumn.ColumnIndex;

			return index;
		}

		/// <summary>
		/// Computes the same pair as the overload above.
		/// </summary>
		public Size GetCellIndex(TCell cell, bool checkEmpty)
		{
			Size index = new Size();
			if (cell == null)
			{
				return index;
			}
			index.Height = cell.PRow.RowIndex;
			index.Width = cell.PColumn.ColumnIndex;

			return index;
		}

		/// <summary>
		/// Inverse of GetCellIndex. An empty Size becomes column 1, row 0. Height -1 means the last
		/// filled row. Any other out-of-range height falls back to the first empty row, and a
		/// column past the row's cells returns null.
		/// </summary>
		public TCell SetCellByIndex(Size index)
		{
			TCell cell = null;

			if (index.IsEmpty)
			{
				index.Width = 1;
			}

			if (index.Height == -1)
			{
				index.Height = TRows.Count - 1;
			}

			// With 8 filled rows, Height 10 maps to TRowsEmpty[0], whatever the offset.
			TRow row = (index.Height >= TRows.Count || index.Height < 0) ? TRowsEmpty[0] : TRows[index.Height];
			if (index.Width < row.Cells.Count)
			{
				cell = row.Cells[index.Width];
			}

			return cell;
		}

		public TCell SetCellByIndex(Size index, bool setEmpty)
		{
			TCell cell = null;

			if (index.IsEmpty)
			{
				index.Width = 1;
			}

			if (index.Height == -1)
			{
				index.Height = TRows.Count - 1;
			}

			// Unlike the first overload, heights past the filled rows map into the empty rows by
			// offset. With 8 filled and 5 empty rows, Height 10 gives TRowsEmpty[2] and Height 20
			// falls back to TRowsEmpty[0]. A negative height gives TRowsEmpty[0].
			TRow row = (index.Height < 0) ? TRowsEmpty[0] : (index.Height >= TRows.Count) ? (index.Height - TRows.Count < TRowsEmpty.Count) ? TRowsEmpty[index.Height - TRows.Count] : TRowsEmpty[0] : TRows[index.Height];
			if (index.Width < row.Cells.Count)
			{
				cell = row.Cells[index.Width];
			}

			return cell;
		}

		/// <summary>
		/// Inserts one task per selected row above the topmost selected row, or a single task above
		/// the focused row. The collaborative branches only send the request to
		/// CollaborationManager; no local refresh or refocus happens on those paths.
		/// </summary>
		public void InsertTask(bool blank = false)
		{
			if (FocusedCell == null)
			{
				return;
			}
			if (this.SelectedRows != null && this.SelectedRows.Count > 0)
			{
				int FocusedColumn = TColumns.IndexOf(FocusedCell.PColumn);
				ArrayList rowsIndexes = new ArrayList();
				List<int> taskUniqueIDs = new List<int>();
				Dictionary<int, int> taskRowIndexes = new Dictionary<int, int>();
				int row;
				TCell newFocused;

				// Each selected row becomes a visible index, with empty rows numbered after the
				// visible rows. Task rows also record their UniqueID so the anchor can be chosen
				// by position.
				foreach (TRow newrow in this.SelectedRows)
				{
					int index = GetIndex(newrow);
					if (newrow.Tag != null)
					{
						taskUniqueIDs.Add(((ValdeTra.Mpp.Task)newrow.Tag).UniqueID);
						taskRowIndexes[((ValdeTra.Mpp.Task)newrow.Tag).UniqueID] = index;
					}

					if (!rowsIndexes.Contains(index))
					{
						rowsIndexes.Add(index);
					}
				}

				if (rowsIndexes.Count == 0)
				{
					return;
				}

				// After sorting, rowsIndexes[0] is the topmost visible index. The collaborative
				// anchor below is the task in the topmost selected task row.
				rowsIndexes.Sort();
				taskUniqueIDs.Sort((a, b) => taskRowIndexes[a].CompareTo(taskRowIndexes[b]));

				// With selected rows at visible indexes 5, 3 and 4, the sorted list starts at 3,
				// so three tasks are inserted at index 3.
				row = (int)rowsIndexes[0];
				// Inserting above the shown project summary task at the top is refused with a
				// warning.
				if (row == 0 && mFile.ProjectHeader.ShowProjectSummaryTask && (TRows[0].Tag != null))
				{
					if (TRows[0].Tag == mFile.ProjectTask || mFile.ProjectTask == null)
					{
						HMessageBox.Show(this, mFile.Lang.ValueForKeyNewLine("kInsert_Above_Error"), Global.app.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}

				if (IsCollaborative)
				{
					// If no selected row holds a task (all are empty rows), there is no UniqueID
					// to anchor on, so the insert is sent by visible index instead.
					if (taskUniqueIDs.Count > 0)
					{
						int insertBeforeUniqueId = taskUniqueIDs[0];
						CollaborationManager.Instance.AddTaskAbove(insertBeforeUniqueId, rowsIndexes.Count, blank);
					}
					else
					{
						CollaborationManager.Instance.InsertTask(GetCollaborationViewModel(), row, !blank);
					}
				}
				else
				{
					mView.InsertTasks(row, rowsIndexes.Count, blank);

					Global.app.changesWereMade = true;
					SetAllItems();

					SelectedCells.Clear();
					ScreenControlParent.RefreshScreen(true, false);

					if (row < 0)
					{
						newFocused = this.TRows[TRows.Count - 1].Cells[FocusedColumn];
					}
					else
					{
						// row is a visible index; it is converted back to a TRows position so the
						// focus lands on the first inserted task.
						newFocused = this.TRows[GetIndexForVisibleIndex(row)].Cells[FocusedColumn];
					}

					FocusedCell = null;
					SelectCell(newFocused, true);
				}

				return;
			}


			if (FocusedCell == null)
			{
				return;
			}

			TCell prevFocusedCell = FocusedCell;

			int aboveIndex = 0;
			int fcColumn = this.TColumns.IndexOf(this.FocusedCell.PColumn);
			int fcRow = this.TRows.IndexOf(this.FocusedCell.PRow);

			aboveIndex = GetIndex(this.FocusedCell.PRow);
			if (aboveIndex == 0 && mFile.ProjectHeader.ShowProjectSummaryTask && (FocusedCell.PRow.Tag != null))
			{
				if (FocusedCell.PRow.Tag == mFile.ProjectTask || mFile.ProjectTask == null)
				{
					HMessageBox.Show(this, mFile.Lang.ValueForKeyNewLine("kInsert_Above_Error"), Global.app.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			if (IsCollaborative)
			{
				CollaborationManager.Instance.InsertTask(GetCollaborationViewModel(), aboveIndex, !blank);
			}
			else
			{
				Task curTask = null;

				//if selected task is subproject/its subtask, we need to insert sub task
				TRow rowAbove = GetAboveRow(FocusedCell.PRow);
				if (rowAbove != null && rowAbove.Tag != null && rowAbove.Tag is ValdeTra.Mpp.Task)
				{
					ValdeTra.Mpp.Task taskAbove = (ValdeTra.Mpp.Task)rowAbove.Tag;
					if (taskAbove.IsSubprojectTask || (taskAbove.IsSubproject && !taskAbove.Collapsed)) //insert sub task
					{
						curTask = mView.InsertSubTask(taskAbove, false);
					}
				}

				if (curTask == null)
				{
					// Plain insertion at the focused row's visible index, used when no subtask was
					// created.
					curTask = mView.InsertTask(aboveIndex);
				}

				if (curTask == null)
				{
					return;
				}

				SetAllItems();

				// The placeholder name is set after SetAllItems, and only for non-blank inserts.
				if (!blank)
				{
					curTask.SetField(14, "<New Task>");
				}

				Global.app.changesWereMade = true;

				SelectedCells.Clear();
				ScreenControlParent.RefreshScreen(true, false);

				TCell newFocusedCell;
				// A focused empty row is not in TRows (-1), so focus moves to the last filled row.
				if (fcRow < 0)
				{
					newFocusedCell = this.TRows[this.TRows.Count - 1].Cells[fcColumn];
				}
				else
				{
					newFocusedCell = this.TRows[fcRow].Cells[fcColumn];
				}

				FocusedCell = null;
				prevFocusedCell.Selected = false;
				SelectCell(newFocusedCell, true);
			}
		}

		/// <summary>
		/// Maps a row to its visible index. Task rows go through GetVisibleIndexForIndex. An empty
		/// row k is numbered after the visible rows: with 7 visible rows, the second empty row (k =
		/// 1) gives 8. A null row gives -1.
		/// </summary>
		public int GetIndex(TRow row)
		{
			int index = -1;
			if (row == null)
			{
				return index;
			}

			if (row.Tag == null)
			{
				index = TRowsEmpty.IndexOf(row);
				index += GetVisibleRowsCount();
			}
			else
			{
				index = GetVisibleIndexForIndex(TRows.IndexOf(row));
			}

			return index;
		}

		/// <summary>
		/// Returns the last visible row before the given one in TRows. It returns null when none
		/// precedes it, and the last visible row overall when the row isn't in TRows.
		/// </summary>
		public TRow GetAboveRow(TRow row)
		{
			TRow aboveRow = null;
			if (row == null)
			{
				return aboveRow;
			}

			foreach (TRow currentRow in TRows)
			{
				if (ReferenceEquals(currentRow, row))
				{
					break;
				}
				if (currentRow.Visible)
				{
					aboveRow = currentRow;
				}
			}

			return aboveRow;
		}

		/// <summary>
		/// Rebuilds AllItems from the current model. For task views it first asks the parent to
		/// recompute its task list. The mutating commands call it after each model change so that
		/// AllItems matches the model.
		/// </summary>
		public void SetAllItems()
		{
			bool isTaskView = mView.ItemsType == ClassType.Task;
			AllItems.Clear();

			if (isTaskView)
			{
				ScreenControlParent.SetAllTasks();
				AllItems.AddRange(ScreenControlParent.AllTasks);
				return;
			}

			AllItems.AddRange(mView.AllResources);
		}

		/// <summary>
		/// Inserts a new task above the task where the focused cell lives.
		/// </summary>
		public ValdeTra.Mpp.Task InsertSubprojectTask()
		{
			ValdeTra.Mpp.Task curTask = null;
			if (FocusedCell == null)
			{
				// Tries to establish a focus first, so the method can run without a prior click.
				SetFocusCell();
			}
			if (FocusedCell == null)
			{
				return curTask;
			}

			int aboveIndex = 0;

			aboveIndex = GetIndex(this.FocusedCell.PRow);
			if (aboveIndex == 0 && mFile.ProjectHeader.ShowProjectSummaryTask && (FocusedCell.PRow.Tag != null))
			{
				if (FocusedCell.PRow.Tag == mFile.ProjectTask || mFile.ProjectTask == null)
				{
					return curTask;
				}
			}

			curTask = mView.InsertTask(aboveIndex);

			if (curTask == null)
			{
				return curTask;
			}

			curTask.SetField(14, "<New Task>");

			SetAllItems();

			Global.app.changesWereMade = true;

			return curTask;
		}

		/// <summary>
		/// Creates a summary task above the focused row and indents the row below it one level as
		/// its first subtask. When the focus is on an empty row, a second task is inserted to serve
		/// as that subtask.
		/// </summary>
		public void InsertSummaryTask()
		{
			if (FocusedCell == null)
			{
				return;
			}

			bool onEmptyRow = false;
			int fcColumn = this.TColumns.IndexOf(this.FocusedCell.PColumn);
			int fcRow = this.TRows.IndexOf(this.FocusedCell.PRow);

			// The || short-circuits, so the cast to Task is only evaluated for rows found in
			// TRows.
			if (fcRow < 0 || ((Task)FocusedCell.PRow.Tag).IsNull)
			{
				fcRow = this.TRowsEmpty.IndexOf(this.FocusedCell.PRow);
				onEmptyRow = true;
			}

			// Selecting the whole row sends InsertTask down its row-selection path. Comparing
			// AllTasks counts before and after detects whether a task was actually added, for
			// example none when the insert was refused.
			SelectRow(FocusedCell.PRow, true);

			int itemsLenBeforeInsert = ScreenControlParent.AllTasks.Count;
			InsertTask();
			int itemsLenAfterInsert = ScreenControlParent.AllTasks.Count;

			if (itemsLenBeforeInsert == itemsLenAfterInsert)
			{
				return;
			}

			((Task)FocusedCell.PRow.Tag).SetField(14, "<New Summary Task>");

			TCell nextCell = NextRow(FocusedCell);
			SelectCell(nextCell, true);

			Task subTask;
			if (!onEmptyRow)
			{
				subTask = (Task)nextCell.PRow.Tag;
			}
			else
			{
				InsertTask();
				subTask = (Task)FocusedCell.PRow.Tag;
			}

			List<Task> tasksToIndent = new List<Task>() { subTask };
			// Indenting the task that follows the new one by 1 makes the new task its summary.
			mView.IndentTasks(tasksToIndent, 1);

			TCell prevFocusedCell = FocusedCell;
			SelectedCells.Clear();
			ScreenControlParent.RefreshScreen(true, false);

			TCell newFocusedCell;
			if (fcRow < 0)
			{
				newFocusedCell = this.TRows[this.TRows.Count - 1].Cells[fcColumn];
			}
			else
			{
				newFocusedCell = this.TRows[fcRow].Cells[fcColumn];
			}

			FocusedCell = null;
			prevFocusedCell.Selected = false;
			SelectCell(newFocusedCell, true);
		}

		/// <summary>
		/// Uses the same select-row, insert, count-check sequence as InsertSummaryTask. It then
		/// sets the new task's fields and its Milestone flag, refocuses, and returns the task, or
		/// null if nothing was inserted.
		/// </summary>
		public ValdeTra.Mpp.Task InsertMilestone()
		{
			if (FocusedCell == null)
			{
				return null;
			}

			int fcColumn = this.TColumns.IndexOf(this.FocusedCell.PColumn);
			int fcRow = this.TRows.IndexOf(this.FocusedCell.PRow);

			SelectRow(FocusedCell.PRow, true);

			int itemsLenBeforeInsert = ScreenControlParent.AllTasks.Count;
			InsertTask();
			int itemsLenAfterInsert = ScreenControlParent.AllTasks.Count;

			if (itemsLenBeforeInsert == itemsLenAfterInsert)
			{
				return null;
			}

			Task curTask = (Task)FocusedCell.PRow.Tag;
			curTask.SetField(14, "<New Milestone Task>");
			curTask.SetField(35, mFile.ProjectHeader.StartDate.ToLongDateString());
			curTask.SetField(29, "0 day");
			curTask.SetField(32, "0");
			curTask.Milestone = new MPPBool(mFile, "true");
			curTask.Milestone.Bool = true;

			TCell prevFocusedCell = FocusedCell;
			SelectedCells.Clear();
			ScreenControlParent.RefreshScreen(true, false);

			TCell newFocusedCell;
			if (fcRow < 0)
			{
				newFocusedCell = this.TRows[this.TRows.Count - 1].Cells[fcColumn];
			}
			else
			{
				newFocusedCell = this.TRows[fcRow].Cells[fcColumn];
			}

			FocusedCell = null;
			prevFocusedCell.Selected = false;
			SelectCell(newFocusedCell, true);

			return curTask;
		}

		/// <summary>
		/// Inserts a recurring summary task at the focused row, with subtasks for each date. It
		/// returns the TRows position of the cell focused afterwards, or -1 without a focused cell.
		/// </summary>
		public int InsertRecurringTask(ArrayList taskDates, RecurringTask recurringInfo, string duration, bool shouldDeleteTask)
		{
			if (FocusedCell == null)
			{
				return -1;
			}
			Track_InsertRecurringTask(Tracking.InsertNewItemSources.RightClickMenu);
			TCell prevFocusedCell = FocusedCell;
			int rowIndex;

			int fcColumn = TColumns.IndexOf(FocusedCell.PColumn);
			int fcRow = TRows.IndexOf(FocusedCell.PRow);
			Task task = null;

			// The active task is captured before DeleteTask runs and is then passed into the
			// summary creation. DeleteTask also moves the focus, so rowIndex below reads the new
			// focused row.
			if (shouldDeleteTask)
			{
				task = GetActiveTask();
				DeleteTask();
			}

			rowIndex = GetIndex(FocusedCell.PRow);

			// The post-increment puts the summary at the focused index and starts the subtasks
			// right after it: summary at 4, subtasks from 5.
			Task summaryTask = mView.InsertRecurringSummaryTask(rowIndex++, recurringInfo, task);
			
			if (taskDates.Count > 0)
			{
				InsertRecurringSubTasks(summaryTask, rowIndex, taskDates, recurringInfo, duration);
			}

			SetAllItems();
			Global.app.changesWereMade = true;

			SelectedCells.Clear();
			ScreenControlParent.RefreshScreen(true, false);

			TCell newFocusedCell;
			if (fcRow < 0)
			{
				newFocusedCell = TRows[TRows.Count - 1].Cells[fcColumn];
			}
			else
			{
				newFocusedCell = TRows[fcRow].Cells[fcColumn];
			}

			FocusedCell = null;
			prevFocusedCell.Selected = false;
			SelectCell(newFocusedCell, true);
			
			return TRows.IndexOf(FocusedCell.PRow);
		}

		internal void InsertRecurringSubTasks(Task summaryTask, int rowIndex, ArrayList taskDates, RecurringTask recurringInfo, string duration, int nameOffset = 0)
		{
			mView.InsertRecurringSubTasks(summaryTask, rowIndex, taskDates, recurringInfo, duration, nameOffset);
		}

		/// <summary>
		/// Resource counterpart of InsertTask, without the collaborative and project-summary
		/// handling. The tracking call is made before any guard on the selection.
		/// </summary>
		public void InsertResource()
		{
			if (FocusedCell == null)
			{
				return;
			}
			Track_InsertResource(Tracking.InsertNewItemSources.RightClickMenu);
			if (this.SelectedRows != null && this.SelectedRows.Count > 0)
			{
				int FocusedColumn = TColumns.IndexOf(FocusedCell.PColumn);
				ArrayList rowsIndexes = new ArrayList();
				int row;
				TCell newFocused;

				foreach (TRow newrow in this.SelectedRows)
				{
					int index = GetIndex(newrow);
					if (!rowsIndexes.Contains(index))
					{
						rowsIndexes.Add(index);
					}
				}

				if (rowsIndexes.Count == 0)
				{
					return;
				}

				rowsIndexes.Sort();

				row = (int)rowsIndexes[0];

				// Each inserted resource has field 1 set to its own Name. The single insert below
				// sets the placeholder "<New Resource>" instead, after SetAllItems.
				var inserted = mView.InsertResources(row, rowsIndexes.Count);
				foreach (Resource newRes in inserted){
					
					newRes.SetField(1, newRes.Name);
				}

				Global.app.changesWereMade = true;
				SetAllItems();

				SelectedCells.Clear();
				ScreenControlParent.RefreshScreen(true, false);

				if (row < 0)
				{
					newFocused = this.TRows[TRows.Count - 1].Cells[FocusedColumn];
				}
				else
				{
					newFocused = this.TRows[GetIndexForVisibleIndex(row)].Cells[FocusedColumn];
				}

				FocusedCell = null;
				SelectCell(newFocused, true);

				return;
			}

			{
				TCell prevFocusedCell = FocusedCell;


				int aboveIndex = 0;
				int fcColumn = this.TColumns.IndexOf(this.FocusedCell.PColumn);
				int fcRow = this.TRows.IndexOf(this.FocusedCell.PRow);

				aboveIndex = GetIndex(this.FocusedCell.PRow);

				Resource res = mView.InsertResource(aboveIndex);

				SetAllItems();

				res.SetField(1, "<New Resource>");

				Global.app.changesWereMade = true;

				SelectedCells.Clear();
				ScreenControlParent.RefreshScreen(true, false);

				TCell newFocusedCell;
				if (fcRow < 0)
				{
					newFocusedCell = this.TRows[this.TRows.Count - 1].Cells[fcColumn];
				}
				else
				{
					newFocusedCell = this.TRows[fcRow].Cells[fcColumn];
				}

				FocusedCell = null;
				prevFocusedCell.Selected = false;
				SelectCell(newFocusedCell, true);
			}
		}

		#endregion

		internal void InsertNewItem()
		{
		}

		/// <summary>
		/// Always puts the Unicode text on the clipboard, and adds the custom JSON and HTML formats
		/// only when they are non-empty. Null data does nothing, and any failure restores the
		/// selection instead of propagating.
		/// </summary>
		private void SetClipboard(ClipboardData clipboardData)
		{
			try
			{
				if (clipboardData != null)
				{
					var dataObject = new DataObject();
					dataObject.SetData(DataFormats.UnicodeText, clipboardData.UnicodeText);
					if (!string.IsNullOrEmpty(clipboardData.ClipboardFormatJson))
					{
						dataObject.SetData("ClipboardFormat", clipboardData.ClipboardFormatJson);
					}
					if (!string.IsNullOrEmpty(clipboardData.HTMLFormat))
					{
						dataObject.SetData("HTML Format", CopyPasteManager.HtmlClipboardFormat(clipboardData.HTMLFormat));
					}
					Clipboard.SetDataObject(dataObject);
				}
			}
			catch (Exception)
			{
				RestoreSelection(true);
			}
		}
		/// <summary>
		/// Copies the selection matrix through CopyPasteManager. Selection errors are handed to
		/// TreatSelectionException with false.
		/// </summary>
		public void CopyUsingCopyPasteManager()
		{
			var selMat = GetSelectedCellsFromGrid();
			try
			{
				var clipboardData = CopyPasteManager.ClipboardDataForSelection(mView, selMat, false);
                SetClipboard(clipboardData);
			}
			catch (SelectionException ex)
			{
				TreatSelectionException(ex, false);
			}
		}

		/// <summary>
		/// Packs what collaboration needs: the selection (from the grid unless one is passed in),
		/// column field types in table order, and the UniqueIDs of all tasks, including which of
		/// them are collapsed.
		/// </summary>
		private CollaborationViewModel GetCollaborationViewModel(BitMatrix bitMatrix = null)
		{
			if (bitMatrix == null)
			{
				bitMatrix = GetSelectedCellsFromGrid();
			}

			int[] columnsFieldType = mView.Table.Columns.Select(column => ((Column)column).FieldType).ToArray();
			HashSet<int> collapsedTaskIds = new HashSet<int>();
			List<int> taskUniqueIds = new List<int>();

			foreach (Task task in mView.AllTasks)
			{
				taskUniqueIds.Add(task.UniqueID);
				if (task.Collapsed)
				{
					collapsedTaskIds.Add(task.UniqueID);
				}
			}

			return new CollaborationViewModel()
			{
				Selection = bitMatrix.GetSharedBitMatrix(),
				TaskUniqueIdList = taskUniqueIds,
				CollapsedTasksUniqueIds = collapsedTaskIds,
				ColumnsFieldType = columnsFieldType
			};
		}

		/// <summary>
		/// Builds shared field objects only for plain-text clipboards without the JSON format;
		/// otherwise it returns null. Values are keyed by cell text, then by field type, and the
		/// first object for a pair is kept, so the same text pasted twice into one field type gives
		/// one entry. Min needs at least one selected cell.
		/// </summary>
		private Dictionary<string, Dictionary<int, object>> GetCollaborativeSharedObjectDictionaryForPaste(BitMatrix bitMatrix,ClipboardData clipboard)
		{
			Dictionary<string, Dictionary<int, object>> collabDict = null;
			if(clipboard.UnicodeText != null && clipboard.ClipboardFormatJson == null)
			{
				var rows = clipboard.UnicodeText.Split(new string[]{Environment.NewLine}, StringSplitOptions.None);
				var columns = mView.Table.Columns;
				var topRow = bitMatrix.GetSelectedCells().Select(cell => cell.row).Min();
				// The paste anchor column is the leftmost selected column in the topmost selected
				// row.
				var leftMostColumn = bitMatrix.GetSelectedCells().Where(cell => cell.row == topRow).Select(cell => cell.col).Min();
				collabDict = new Dictionary<string, Dictionary<int, object>>();
				for(int row = 0; row < rows.Length; row++)
				{
				    var curRow = rows[row];
					// Text ending in a newline yields a final empty string after the split, which
					// is skipped.
					if(!(row == rows.Length-1 && curRow == "")){
						var columnStrings = curRow.Split(new char[] {'\t'});
						int curColumn = leftMostColumn;
						
						for(int column = 0; column < columnStrings.Length; column++)
						{
							// Empty cells and cells that fall past the last table column are
							// skipped.
							if(columnStrings[column] != "" && column+curColumn < columns.Count)
							{
								var value = columnStrings[column];
								// If this check or correction throws, the value is used as pasted.
								try
								{
									if((columns[curColumn+column] as Column).FieldType == 47)
									{
										value = FieldValuesCorrector.GetCorrectPredecessorValue(value);
									}
								}
								catch(Exception)
								{
									
								}
								var fieldType = (columns[curColumn+column] as Column).FieldType;
							    var sharedObject = SharedMPPFieldUtils.GetSharedObject(MPPField.CreateField(mFile, ClassType.Task, fieldType, value));
							    if (!collabDict.ContainsKey(value))
							        collabDict[value] = new Dictionary<int, object>();
							    if (!collabDict[value].ContainsKey(fieldType))
							        collabDict[value][fieldType] = sharedObject;
							}
						}
					}
				}
			}
			return collabDict;
		}
	}
}
