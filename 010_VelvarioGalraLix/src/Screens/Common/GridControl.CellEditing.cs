/*
 * Runs in-place cell editing, selection, keyboard navigation and copying for the grid. Selection
 * is kept in four collections (SelectedCells, SelectedRows, SelectedColumns, SelectedItems) that
 * the select methods rebuild together. An edit session opens in ShowEditControl, which sets
 * EditedCell and EditControl and hooks the key handlers. It closes through HideEditControl, which
 * validates and commits, or through CancelEditControl, which discards. EditControl_KeyDown commits
 * the edit and then moves selection to a neighbouring cell. A committed edit may refresh the
 * screen and rebuild rows, so targets are located by index.
 */
using DevComponents.DotNetBar.Controls;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.src;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Controls.TasksPicker;
using Velvario.GalraLix.Sources.Controls;
using Velvario.GalraLix.Sources.Controls.ComboBox;
using Velvario.GalraLix.Sources.Controls.DatePicker;
using ValdeTra.Mpp;
using ValdeTra.support.Validators;
using ValdeTra.Support.Collections;
using TalvaDor;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;


namespace Velvario.GalraLix.Screens.Common
{
	public partial class GridControl : UserControl, IDisposable
	{
        private void SelectColumns(bool DoInvalidate)
		{
            // The cells are copied to a new list before SelectAll(false) clears SelectedCells, so
            // the set of touched columns survives the clear.
            List<TCell> cells = new List<TCell>(SelectedCells.ToList());
			SelectAll(false);

            HashSet<TColumn> mSelectedColumns = new HashSet<TColumn>();
            foreach (TCell mCell in cells)
			{
                mSelectedColumns.Add(mCell.PColumn);
            }
			// Columns are sorted by ColumnIndex so gaps can be found. For selected cells in
			// columns 2, 3 and 5, columns 2 and 3 share one group and a new group starts before 5.
			List<TColumn> sortedColumns = mSelectedColumns.ToList();
			sortedColumns.Sort(delegate (TColumn c1, TColumn c2) { return c1.ColumnIndex - c2.ColumnIndex; });

			int lastindex = -1;
			foreach (TColumn mColumn in sortedColumns)
			{
				int index = mColumn.ColumnIndex;
				if (lastindex != -1 && lastindex != index - 1)
				{
					// Create a new group of cells
					SelectedCells.CreateNewGroup();
				}
				lastindex = index;
				mColumn.Selected = true;
				SelectedColumns.Add(mColumn);
			}
			// Borders are recomputed once, after all groups exist.
			SelectedCells.ForceUpdateBorders();
			if (DoInvalidate)
				Invalidate(true);
		}

		private void SelectRows(bool DoInvalidate)
		{
            // Same approach as SelectColumns, but it widens the selection to whole rows and
            // accounts for collapsed rows.
            List<TCell> cells = new List<TCell>(SelectedCells.ToList());
            SelectAll(false);

            HashSet<TRow> mSelectedRows = new HashSet<TRow>();
            foreach (TCell mCell in cells)
            {
                mSelectedRows.Add(mCell.PRow);
            }
            List<TRow> sortedRows = mSelectedRows.ToList();
            sortedRows.Sort(delegate (TRow r1, TRow r2) { return r1.RowIndex - r2.RowIndex; });

            int lastindex = -1;
            foreach (TRow mRow in sortedRows)
            {
                int index = mRow.RowIndex;
                if (lastindex != -1 && lastindex != index - 1)
                {
                    SelectedCells.CreateNewGroup();
                }
                // A collapsed row's hidden children count as part of its span. For row 4 collapsed
                // over 3 children, lastindex becomes 7, so row 8 continues the same group. If row
                // 4 is expanded, only row 5 would continue it.
                lastindex = mRow.Expanded ? index : index + mRow.NumberOfChildren;
                mRow.Selected = true;
                SelectedRows.Add(mRow);
            }
			SelectedCells.ForceUpdateBorders();
			if (DoInvalidate)
				Invalidate(true);
		}
		public void SelectAll(bool Select)
		{
			if (Select)
			{
                // While an editor is open, "select all" selects the editor's text rather than grid
                // cells. The editor is held as dynamic so each editor type's own selection members
                // can be called.
                if (EditControl != null)
                {
                    dynamic control = EditControl;
                    if (EditControl is TextBox)
                        control.SelectAll();
                    else if (EditControl is WpfTextBox)
                        ((WpfTextBox)control).m_TextBox.SelectAll();
                    else if (
                        EditControl is HUpAndDown ||
                        EditControl is ComboBoxWithListBox ||
                        EditControl is HDatePicker)
                    {
                        control.SelectionStart = 0;
                        control.SelectionLength = control.Text.Length;
                    }
                }
                else
				{
                    TCell mFocusCell = null;

                    // Focus moves to column 1 of the row at the top of the vertical scroll
                    // position, clamped to the last row. For 10 rows and a scroll value of 12, row
                    // 9 is used.
                    if (TColumns.Count > 1 && TRows.Count > 0)
                    {
                        int NewIndex = vScrollBar_Value < TRows.Count ? vScrollBar_Value : TRows.Count - 1;
                        mFocusCell = TRows[NewIndex].Cells[1];
                    }

                    // Focus is only moved when some cell already had focus and the target is a
                    // different cell.
                    if (FocusedCell != null && mFocusCell != null && FocusedCell != mFocusCell)
                    {
                        FocusedCell.Focused = false;
                        FocusedCell = mFocusCell;
                        FocusedCell.Focused = true;
                    }

                    SelectedCells.Clear();
                    TColumns.SelectAll();
                    SelectedColumns = new HashSet<TColumn>();
                    // Every column, including column 0, goes into SelectedColumns.
                    TColumns.GetListClone().ForEach(mColumn => SelectedColumns.Add((TColumn)mColumn));

                    Invalidate();

                    SelectedItems.Clear();
                    SelectedRows.Clear();
                    // SelectedRows receives every row, but SelectedItems receives only the tags of
                    // visible rows. Copy and other operations on SelectedItems therefore skip
                    // hidden rows.
                    foreach (TRow mRow in TRows.GetList())
                    {
                        SelectedRows.Add(mRow);

                        if (mRow.Visible)
                            SelectedItems.Add(mRow.Tag);
                    }

                    RaiseSelectionChanged();
                }
			}
			else
			{
                // Deselecting writes the _Selected fields directly and then empties each
                // collection. Invalidate(true) repaints child controls as well.
                SelectedCells.Clear();
                foreach (TRow i in SelectedRows)
                    i._Selected = false;
                SelectedRows.Clear();
                foreach (var i in SelectedColumns)
                    i._Selected = false;
                SelectedColumns.Clear();
                SelectedItems.Clear();
                Invalidate(true);
			}
		}
		public void UpdateRowIndexes(TRowsCollection rows)
		{
			// Rows are numbered from 0 in their collection order. When TRowEmpty is set, the rows
			// in TRowsEmpty continue the numbering, so with 5 rows the empty rows get 5, 6 and so
			// on. A null rows argument starts the empty rows at 0.
			int row_index = 0;
			if (rows != null)
				foreach (TRow row in rows)
				{
					row.RowIndex = row_index;
					row_index++;
				}
			if (TRowEmpty != null)
			{
				foreach (TRow row in TRowsEmpty)
				{
					row.RowIndex = row_index;
					row_index++;
				}
			}
		}

        public void UpdateColumnIndexes()
		{
			int col_index = 0;
			// ColumnIndex is set to each column's position in TColumns. The column sorts in
			// SelectColumns and the gap checks rely on this numbering.
			foreach (TColumn mColumn in TColumns)
			{
				mColumn.ColumnIndex = col_index;
				col_index++;
			}
		}

        private bool IsItemEditable(int row, bool includeSubprojectSummary = false)
		{
			// Starts from the grid-wide editability, then narrows it for task views. A row index
			// outside TRows keeps the grid-wide result.
			bool isEditable = IsEditable() && !IsGroup();
			
			if (isEditable && mView.ItemsType == ClassType.Task && (row >= 0 && row < TRows.Count))
			{
				var TaskModel = TRows[row].Tag;
                if (null != TaskModel && TaskModel is Task)
				{
                    // Subproject tasks are never editable. The subproject summary row itself is
                    // blocked only when includeSubprojectSummary is true.
                    if ((TaskModel as Task).IsSubprojectTask)
					{
						isEditable = false;
					}
					else if (includeSubprojectSummary)
					{
                        isEditable = !(TaskModel as Task).IsSubproject;
                    }
                }
			}
			return isEditable;
		}
		
		private bool IsRowSelectable(TRow row)
		{
            bool isSelectable = true;
            // Outside HPPMode, or without a view, every row is selectable. Otherwise rows are
            // unselectable whenever the view is grouped.
            if (!Global.HPPMode || mView == null) return isSelectable;

            if (IsGroup()) isSelectable = false;

            return isSelectable;
		}
		internal bool IsGroup()
		{
			return mView != null && !mView.HasNoGroup;
		}
		
		private bool IsEditable()
		{
			bool editable = false;
            // Editing is allowed only in HPPMode, on Gantt, Views or Print screens, with a table
            // that is not a comparison. In every other case the result stays false.
            if (Global.HPPMode && mView != null && (mView.ScreenType == ScreenTypes.Gantt || mView.ScreenType == ScreenTypes.Views || mView.ScreenType == ScreenTypes.Print))
            {
                editable = mTable != null && !mTable.IsCompare();
            }
            if (mView != null && !mView.HasNoGroup)
            {
                // In a grouped view, editing also needs the focused row to hold a Task, so group
                // header rows cannot be edited.
                if (!(FocusedCell?.PRow?.Tag is Task))
                {
                    editable = false;
                }
            }
			return editable;
		}
		
		private bool IsGanttView()
		{
			return mView != null && mView.ScreenType == ScreenTypes.Gantt;
		}

        internal Control EditControl
        {
			get
			{
                return _mEditControl;
			}
            // EditControlChanged is raised on every assignment, including null. A WpfTextBox
            // parked by HideEditControl is disposed only once a new non-null editor replaces it.
            // Exceptions from that disposal are swallowed, so the assignment itself never fails.
            set
            {
                _mEditControl = value;
                if (EditControlChanged != null)
                    EditControlChanged(_mEditControl);
                try
                {
                    if (_mEditControl != null)
                    {
                        DisposeWpfTextBox();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Opens an editor at pixel coordinates. Column 0 and any x outside a column are ignored.
        /// </summary>
        private void ShowEditControl(int x, int y)
		{
			if(mFile == null)
				return;
			int ColumnIndex = GetColumnAt(x);
			if(ColumnIndex <= 0)
				return;
			// A y below the last row gives a negative row index, which falls back to the empty row
			// used for entering new items.
			TRow mRow = TRowEmpty;
			int RowIndex = GetRowAt(y);
			if (RowIndex >= 0)
				mRow = (TRow)TRows[RowIndex];
			
			this.EditedCell = mRow.Cells[ColumnIndex];
			// Only real rows are selected. The empty row gets an editor without changing the
			// selection.
			if (mRow != TRowEmpty)
			{
				SelectCell(this.SelectedCells.FirstSelectedCell = this.EditedCell, true);
			}
			EditControl = EditedCell.GetEditControl();
			
			if(EditControl != null)
            {
				EditControl.Location = GetCellLocation(x, y);
				// The editor is shifted one pixel inward so the cell border stays visible.
				EditControl.Location = new Point(EditControl.Location.X + 1, EditControl.Location.Y + 1);
				this.Controls.Add(EditControl);
                EditControl.BringToFront();
                EditControl.KeyDown += EditControl_KeyDown;
                EditControl.TextChanged += EditControlTextChanged;
			}
		}
		
		/// <summary>
		/// The result reports whether an unlock dialog was shown, not whether an editor opened. A
		/// permission refusal can return true, and a successful open can return false.
		/// </summary>
		private bool ShowEditControl(TCell mCell)
		{
			if(mCell == null || mFile == null)
            {
				return false;
			}
			int? uniqueId = null;
            ClassType type = ClassType.None;
            // Only tasks pass a UniqueID to the permission check. Resources pass just their type,
            // and other tags pass ClassType.None.
            if (mCell.Tag is Task)
            {
                type = ClassType.Task;
                uniqueId = (mCell.Tag as Task).UniqueID;
            }
            else if(mCell.Tag is Resource)
            {
                type = ClassType.Resource;
            }

            if (Global.app.activeView != null && Global.app.activeView.ShowCannotEditSubproject())
            {
                return false;
            }
            var canEditResponse = Global.app.CanEditField(mCell.PColumn.FieldType, type, uniqueId);
			if (!canEditResponse.CanEdit)
            {
                return canEditResponse.UnlockedDialogPresented;
            }
            EditedCell = mCell;
            if (FocusedCell != null)
                EnsureVisible(FocusedCell);

            EditControl = EditedCell.GetEditControl();

            if (EditControl != null)
            {
                // The mouse-down flag is consumed once. An edit started by the mouse keeps the
                // placeholder, while one started any other way removes it.
                if (m_IsMouseDownFired)
                {
                    m_IsMouseDownFired = false;
                }
                else
                {
                    RemovePlaceHolder();
                }

                EditControl.Location = GetCellLocation(EditedCell);
                // Editors with no Tag are moved one pixel inward, and tagged editors one pixel
                // outward.
                if (EditControl.Tag == null)
                {
                    EditControl.Location = new Point(EditControl.Location.X + 1, EditControl.Location.Y + 1);
                }
                else
                {
                    EditControl.Location = new Point(EditControl.Location.X - 1, EditControl.Location.Y - 1);
                }
                // Application controls are disabled for the edit. HideEditControl re-enables them
                // with OnFinishEditEnableControls.
                Global.app.OnEditDisableControls();
                SendFocusCell();
                this.Controls.Add(EditControl);
                EditControl.BringToFront();
                EditControl.KeyDown += EditControl_KeyDown;
                EditControl.TextChanged += EditControlTextChanged;
                // Composite editors also get the handlers on their first child, which is where
                // keys and text changes arrive.
                if (EditControl.Controls.Count > 0)
                {
                    EditControl.Controls[0].KeyDown += EditControl_KeyDown;
                    EditControl.Controls[0].TextChanged += EditControlTextChanged;
                }
                EditControl.Visible = true;
            }
			
			return canEditResponse.UnlockedDialogPresented;
		}

        private void EditControl_LostFocus(object sender, EventArgs e)
		{
			// Only plain TextBox editors commit when focus is lost. Other editors stay open until
			// a key or an explicit hide closes them.
			if(sender is TextBox)
			{
				HideEditControl();
			}
		}

        private void EditControl_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Detaches the editor without committing its value and without disposing it. It does
        /// nothing unless both an editor and an edited cell exist.
        /// </summary>
        private void RemoveEditControl()
		{
			if(EditControl != null && EditedCell != null)
			{
                EditedCell.RemoveEditControl();
                EditedCell.Selected = false;
                this.Controls.Remove(EditControl);
				EditControl = null;
				this.EditedCell = null;
			}
		}

        /// <summary>
        /// Disposes the WpfTextBox that HideEditControl parked. The field is cleared only when the
        /// box was not already disposed.
        /// </summary>
        private void DisposeWpfTextBox()
        {
            if (wpfTextBoxToDispose == null)
                return;

            if (!wpfTextBoxToDispose.IsDisposed)
            {
                wpfTextBoxToDispose.Dispose();
                wpfTextBoxToDispose = null;
            }
        }

        internal bool HideEditControl()
        {
            // Guards against re-entry. Removing or focusing the editor can raise events that call
            // HideEditControl again, and the inner call then just reports success.
            if (isHiding)
            {
                return true;
            }
            isHiding = true;

            Global.app.OnFinishEditEnableControls();
            if (EditControl != null && mFile != null)
            {
                SendFocusCell();
                this.Controls.Remove(EditControl);

                // A value that fails validation puts the editor back, focuses it and returns
                // false. Callers in EditControl_KeyDown then skip navigation, so the user keeps
                // editing.
                if (EditControl is HUpAndDown)
                {
                    if (!((HUpAndDown)EditControl).IsValueValid)
                    {
                        this.Controls.Add(EditControl);
                        EditControl.Focus();
                        isHiding = false;
                        return false;
                    }
                }
                else if (EditControl is TasksPickerEditControl)
                {
                    if (!((TasksPickerEditControl)EditControl).IsValueValid)
                    {
                        this.Controls.Add(EditControl);
                        EditControl.Focus();
                        isHiding = false;
                        return false;
                    }
                }
                else if(EditControl is HDatePicker)
                {
                    try
                    {
                        var dp = (HDatePicker)EditControl;
                        // DateIsInRange reports an out-of-range date by throwing. The exception
                        // message is shown to the user, and the picker is restored as in the other
                        // validation branches.
                        new DateValidator(Global.app.Lang).DateIsInRange(EditControl.Text, Global.app.mFile, false, dp.IsManual);
                    }
                    catch (Exception ex)
                    {
                        HMessageBox.Show(ex.Message, Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Controls.Add(EditControl);
                        EditControl.Focus();
                        isHiding = false;
                        return false;
                    }
                }
                // UpdateField writes the value back to the item and fills args. NewItemAdded then
                // tells the refresh below whether rows were added.
                var args = new TCell.UpdateFieldEventArgs();
                EditedCell.UpdateField(this.EditControl, args);
                EditedCell.RemoveEditControl();
                SelectedCells.Clear();
                EditedCell.Selected = false;
                if (!IsCollaborative && mView != null)
                {
                    // Resource views always fully refresh. Task views refresh rows only when the
                    // edit created a new item.
                    if (mView.ItemsType == ClassType.Resource)
                    {
                        ScreenControlParent.RefreshScreen(true, true);
                    }
                    else
                    {
                        ScreenControlParent.RefreshScreen(args.NewItemAdded, true);
                        var currentView = Global.app.activeView.View;
                        // Editing the risk field while in "Risk View" grouped by "Group by Risk"
                        // re-applies that group, so the edited item moves to its new group.
                        if (EditedCell.PColumn != null && Global.app.mFile.RiskManagement.Enabled &&
                            EditedCell.PColumn.FieldType == Global.app.mFile.RiskManagement.RiskFieldId &&
                            currentView.EnglishName == "Risk View")
                        {
                            if (currentView.Group != null && currentView.Group.EnglishName == "Group by Risk")
                            {
                                Global.app.SwitchToGroup(Global.app.activeView.View.Group.Name, false);
                            }
                        }
                    }
                }

                // A date picker is disposed as soon as its value has been committed.
                if (EditControl is HDatePicker)
                {
                    var datePicker = ((HDatePicker)EditControl);
                    if (!datePicker.IsDisposed)
                    {
                        datePicker.Dispose();
                    }
                }
            }
            if (this.EditControl?.IsDisposed == false)
            {
                // A WpfTextBox is parked instead of disposed. The EditControl setter disposes it
                // when the next non-null editor is assigned.
                if (EditControl is WpfTextBox)
                {
                    wpfTextBoxToDispose = EditControl as WpfTextBox;
                }
                else
                {
                    EditControl.Dispose();
                }
            }
            // Clearing EditControl raises EditControlChanged with null, and isHiding is reset last
            // so a later hide can run.
            EditControl = null;
            EditedCell = null;
            isHiding = false;
            return true;
        }

		/// <summary>
		/// Discards the edit: no validation and no UpdateField. The edit fields are cleared even
		/// when no editor was open.
		/// </summary>
		internal void CancelEditControl()
		{
			if(EditControl != null && mFile != null)
			{
				this.Controls.Remove(EditControl);
				EditedCell.RemoveEditControl();
				EditedCell.Selected = false;
				SelectedCells.Clear();
				Invalidate();
			}
			EditControl = null;
			EditedCell = null;
		}
		
		private void EditControl_KeyDown(object sender, KeyEventArgs e)
		{
			TCell mCell = null;
			// The comma state is reset on every key, so CommaPressed and oldtext only describe the
			// key being handled now.
			this.CommaPressed = false;
			oldtext = "";
			switch(e.KeyData)
			{
				case Keys.Enter:
					// The target cell is found before committing, and is kept as column and row
					// indexes instead of a cell reference. The commit may refresh the screen and
					// rebuild the rows. In collaborative mode, navigation starts from the focused
					// cell instead of the edited one.
					TCell mENTERCell = NextRow(EditedCell);
                    if(IsCollaborative)
                        mENTERCell = NextRow(FocusedCell);
                    int ENTERColumnIndex = -1;
					int ENTERRowIndex = -1;
                    bool ENTERIsEmptyRow = false;
					if(mENTERCell != null)
					{
						ENTERColumnIndex = TColumns.IndexOf(mENTERCell.PColumn);
						ENTERRowIndex = TRows.IndexOf(mENTERCell.PRow);
						// A row missing from TRows is looked up in TRowsEmpty, and the flag
						// records which list the index belongs to.
						if(ENTERRowIndex < 0)
						{
							ENTERIsEmptyRow = true;
							ENTERRowIndex = TRowsEmpty.IndexOf(mENTERCell.PRow);
						}
					}
                    int rowCount = this.TRows.Count;
                    if (HideEditControl())
					{
						if(ENTERColumnIndex >= 0 && ENTERRowIndex >= 0)
						{
							if(ENTERIsEmptyRow)
							{
                                // If the commit added rows (the row count changed), an index into
                                // TRowsEmpty is reset to 0. Editing empty row 0 of a 10-row grid
                                // aims at empty row 1. After the commit adds an item, TRows has 11
                                // rows and the target becomes empty row 0.
                                if (ENTERRowIndex > 0 && rowCount != this.TRows.Count)
                                {
                                    ENTERRowIndex = 0;
                                }
								mCell = TRowsEmpty[ENTERRowIndex].Cells[ENTERColumnIndex];
							}
							else
							{
								mCell = TRows[ENTERRowIndex].Cells[ENTERColumnIndex];
							}
							// FocusedCell is cleared before SelectCell, the same order
							// EscapeKeyAction uses. The key press is suppressed only when the
							// commit succeeded.
							FocusedCell = null;
							EnsureVisible(mCell);
							SelectCell(mCell, true);
						}
						Focus();
						e.SuppressKeyPress = true;
					}
					break;
				case Keys.Tab:
					// Tab follows the same steps as Enter, but the target is the next cell across
					// instead of the next row.
					TCell mTABCell = NextCell(EditedCell, true);
                    if (IsCollaborative)
                        mTABCell = NextCell(FocusedCell, true);
                    int TABColumnIndex = -1;
					int TABRowIndex = -1;
                    bool TABIsEmptyRow = false;
					if(mTABCell != null)
					{
						TABColumnIndex = TColumns.IndexOf(mTABCell.PColumn);
						TABRowIndex = TRows.IndexOf(mTABCell.PRow);
						if(TABRowIndex < 0)
						{
							TABIsEmptyRow = true;
							TABRowIndex = TRowsEmpty.IndexOf(mTABCell.PRow);
						}
					}
                    int rowCount2 = this.TRows.Count;
                    if (HideEditControl())
					{
						
						if(TABColumnIndex >= 0 && TABRowIndex >= 0)
						{
							if(TABIsEmptyRow)
							{
                                if (TABRowIndex > 0 && rowCount2 != this.TRows.Count)
                                {
                                    TABRowIndex = 0;
                                }
                                mCell = TRowsEmpty[TABRowIndex].Cells[TABColumnIndex];
							}
							else
							{
								mCell = TRows[TABRowIndex].Cells[TABColumnIndex];
							}
							FocusedCell = null;
							EnsureVisible(mCell);
							SelectCell(mCell, true);
                            // When Tab lands on the first empty row and real rows exist, the
                            // matching cell in the last real row is selected as well.
                            if (TABIsEmptyRow && TABRowIndex == 0 && TRows.Count > 0)
                            {
                                SelectCell(TRows[TRows.Count - 1].Cells[TABColumnIndex], true);
                            }
						}
						Focus();
						e.SuppressKeyPress = true;
					}
					break;
				case Keys.Down:
					// Once _wasEnteredByMouse is set, Up and Down are only marked handled and move
					// nothing. The first arrow press through this path sets the flag.
					if(_wasEnteredByMouse)
					{
						e.Handled = true;
						break;
					}
					_wasEnteredByMouse = true;
                    
					TCell mDOWNCell = NextRow(EditedCell);
                    if (IsCollaborative)
                        mDOWNCell = NextRow(FocusedCell);
                    int DOWNColumnIndex = -1;
					int DOWNRowIndex = -1;
                    bool DOWNIsEmptyRow = false;
					if(mDOWNCell != null)
					{
						DOWNColumnIndex = TColumns.IndexOf(mDOWNCell.PColumn);
						DOWNRowIndex = TRows.IndexOf(mDOWNCell.PRow);
						if(DOWNRowIndex < 0)
						{
							DOWNIsEmptyRow = true;
							DOWNRowIndex = TRowsEmpty.IndexOf(mDOWNCell.PRow);
						}
					}
                    int rowCount3 = this.TRows.Count;
                    if (HideEditControl())
					{
                        
						if(DOWNColumnIndex >= 0 && DOWNRowIndex >= 0)
						{
							if(DOWNIsEmptyRow)
							{
                                if (DOWNRowIndex > 0 && rowCount3 != this.TRows.Count)
                                {
                                    DOWNRowIndex = 0;
                                }
                                // Down assigns FocusedCell directly instead of clearing it, and
                                // does not suppress the key press.
                                FocusedCell = TRowsEmpty[DOWNRowIndex].Cells[DOWNColumnIndex];
							}
							else
							{
								FocusedCell = TRows[DOWNRowIndex].Cells[DOWNColumnIndex];
							}
							EnsureVisible(FocusedCell);
							SelectCell(FocusedCell, true);
						}
						Focus();
					}
					break;
				case Keys.Escape:
					this.EscapeKeyAction(e, true);
					break;
				case Keys.Up:
					if(_wasEnteredByMouse)
					{
						e.Handled = true;
						break;
					}
					_wasEnteredByMouse = true;
					TCell mUPCell = PreviousRow(EditedCell);
                    if (IsCollaborative)
                        mUPCell = PreviousRow(FocusedCell);
                    int UPColumnIndex = -1;
					int UPRowIndex = -1;
                    bool UPIsEmptyRow = false;
					if(mUPCell != null)
					{
						UPColumnIndex = TColumns.IndexOf(mUPCell.PColumn);
						UPRowIndex = TRows.IndexOf(mUPCell.PRow);
						if(UPRowIndex < 0)
						{
							UPIsEmptyRow = true;
							UPRowIndex = TRowsEmpty.IndexOf(mUPCell.PRow);
						}
					}
                    int rowCount4 = this.TRows.Count;
                    if (HideEditControl())
					{
						if(UPColumnIndex >= 0 && UPRowIndex >= 0)
						{
							if(UPIsEmptyRow)
							{
								// Moving up into the empty-row area focuses the second-to-last
								// real row (Count - 2). With one or no real rows, focus stays
								// where it was.
								if(TRows.Count > 1)
								{
									FocusedCell = TRows[TRows.Count - 1 - 1].Cells[UPColumnIndex];
								}
							}
							else
							{
								FocusedCell = TRows[UPRowIndex].Cells[UPColumnIndex];
							}
						}
						// These run even when no target was found, so they act on the current
						// FocusedCell.
						EnsureVisible(FocusedCell);
						SelectCell(FocusedCell, true);
						Focus();
					}
					break;
				case Keys.Left:
					// Left and Right act only before _wasEnteredByMouse is set. After that, the
					// editor handles them.
					if(!_wasEnteredByMouse)
					{
						_wasEnteredByMouse = true;
						TCell mLEFTCell = PreviousCell(EditedCell, false);
                        if (IsCollaborative)
                            mLEFTCell = PreviousCell(FocusedCell, false);
                        int LEFTColumnIndex = -1;
						int LEFTRowIndex = -1;
                        bool LEFTIsEmptyRow = false;
						if(mLEFTCell != null)
						{
							LEFTColumnIndex = TColumns.IndexOf(mLEFTCell.PColumn);
							LEFTRowIndex = TRows.IndexOf(mLEFTCell.PRow);
							if(LEFTRowIndex < 0)
							{
								LEFTIsEmptyRow = true;
								LEFTRowIndex = TRowsEmpty.IndexOf(mLEFTCell.PRow);
							}
						}
                        int rowCount5 = this.TRows.Count;
                        if (HideEditControl())
						{
							if(LEFTColumnIndex >= 0 && LEFTRowIndex >= 0)
							{
								// A target in the empty-row area is redirected to the last real
								// row. With no real rows, focus is left unchanged.
								if(LEFTIsEmptyRow)
								{
									LEFTRowIndex = TRows.Count - 1;
									if(LEFTRowIndex >= 0)
										FocusedCell = TRows[LEFTRowIndex].Cells[LEFTColumnIndex];
								}
								else
								{
									FocusedCell = TRows[LEFTRowIndex].Cells[LEFTColumnIndex];
								}
							}
							EnsureVisible(FocusedCell);
							SelectCell(FocusedCell, true);
							Focus();
						}
					}
					break;
				case Keys.Right:
					if(!_wasEnteredByMouse)
					{
						_wasEnteredByMouse = true;
						TCell mRIGHTCell = NextCell(EditedCell, false);
                        if (IsCollaborative)
                            mRIGHTCell = NextCell(FocusedCell, false);
                        int RIGHTColumnIndex = -1;
						int RIGHTRowIndex = -1;
                        bool RIGHTIsEmptyRow = false;
						if(mRIGHTCell != null)
						{
							RIGHTColumnIndex = TColumns.IndexOf(mRIGHTCell.PColumn);
							RIGHTRowIndex = TRows.IndexOf(mRIGHTCell.PRow);
							if(RIGHTRowIndex < 0)
							{
								RIGHTIsEmptyRow = true;
								RIGHTRowIndex = TRowsEmpty.IndexOf(mRIGHTCell.PRow);
							}
						}
                        int rowCount6 = this.TRows.Count;
                        if (HideEditControl())
						{
							if(RIGHTColumnIndex >= 0 && RIGHTRowIndex >= 0)
							{
								if(RIGHTIsEmptyRow)
								{
									// Same redirection as for Left: an empty-row target becomes
									// the last real row, if any.
									RIGHTRowIndex = TRows.Count - 1;
									if(RIGHTRowIndex >= 0)
										FocusedCell = TRows[RIGHTRowIndex].Cells[RIGHTColumnIndex];
								}
								else
								{
									FocusedCell = TRows[RIGHTRowIndex].Cells[RIGHTColumnIndex];
								}
							}
							EnsureVisible(FocusedCell);
							SelectCell(FocusedCell, true);
							Focus();
						}
					}
					break;
                // Keys.ProcessKey is the key code Windows Forms reports for keys handled by an
                // input method editor. The edit is committed, the placeholder is rebuilt, and the
                // key is consumed.
                case Keys.ProcessKey:
                    HideEditControl();
                    RemovePlaceHolder();
                    CreatePlaceHolder();
                    SetAndAddPlaceHolder();                    
					Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
				default:
					if (e.KeyData == Keys.Oemcomma)
					{
                        // The editor text from before the comma is stored so the comma handling
                        // can compare against it.
                        oldtext = EditControl.Text;
						CommaPressed = true;
					}
					break;
			}
		}

		internal void EscapeKeyAction(KeyEventArgs e = null, bool ensureVisible = false)
		{
			var mCell = FocusedCell;
            // The editors are told Escape was pressed before they are removed, so they can tell a
            // cancel from a commit.
            if (EditControl is HUpAndDown)
            {
                ((HUpAndDown)EditControl).IsEscapePressed = true;
            }
            else if (EditControl is TasksPickerEditControl)
            {
                ((TasksPickerEditControl)EditControl).IsEscapePressed = true;
            }
            // The editor is discarded, and selection returns to the cell focused before the edit,
            // scrolled into view only when ensureVisible is true.
            CancelEditControl();
			FocusedCell = null;
            if (ensureVisible)
            {
                EnsureVisible(mCell);
            }
            SelectCell(mCell, true);
            if(e != null)
			    e.SuppressKeyPress = true;
		}


		public void CopyTask()
		{
			// In HPPMode, tasks are copied as task data through the view. Otherwise the selected
			// cells are copied as text.
			if (Global.HPPMode)
				CopyTaskData();
			else
				CopyToClipboard();
		}

		public void CopyTaskData()
		{
            
			// Nothing is copied when no cell is focused, or when the focused row has no item and
			// at most one item is selected.
			if (FocusedCell == null || (FocusedCell.PRow.Tag == null && SelectedItems.Count <= 1))
				return;

			if (SelectedColumns.Count != 0 && SelectedColumns.Count != TColumns.Count)
				return;	// Do not copy tasks if there are only portions of fields selected

			// Multiple tasks
			if (SelectedItems.Count > 1)
			{
                // When several items are selected, they are copied together regardless of which
                // cell has focus.
                mView.CopyTasks(SelectedItems.ToArrayList());
				return;
			}

			int index = 0;
				
			// A single task is identified by the focused row's index. A negative index means the
			// row has no copyable item.
			index = GetIndex(FocusedCell.PRow);
			if (index < 0)
				return;

			mView.CopyTask(index);
		}

		public void CopyResource()
		{
			if (Global.HPPMode)
				CopyResourceData();
			else
				CopyToClipboard();
		}

		public void CopyResourceData()
		{
			// Uses the same checks and order as CopyTaskData, but calls the resource copy methods
			// of the view.
			if (FocusedCell == null || (FocusedCell.PRow.Tag == null && SelectedItems.Count <= 1))
				return;

			if (SelectedColumns.Count != 0 && SelectedColumns.Count != TColumns.Count)
				return;	// Do not copy resources if there are only portions of fields selected
			if (SelectedItems.Count > 1)
			{
				mView.CopyResources(SelectedItems.ToArrayList());
				return;
			}
			
			int index = 0;
			index = GetIndex(FocusedCell.PRow);

			if (index < 0)
				return;

			mView.CopyResource(index);
		}

        public bool CopyToClipboard()
        {

            // SelectionOkForCopyToClipboard supplies the selected column indexes and row indexes.
            // On a bad selection, a message is shown, KeyControl is reset, and nothing is copied.
            if (!SelectionOkForCopyToClipboard(out ArrayList AllParts, out ArrayList AllRows))
            {
                HMessageBox.Show("This is not a valid selection.\nSelect the same columns for each row that holds selected cells", Global.app.ApplicationName, null);
                KeyControl = false;
                return false;
            }
            StringBuilder str = new StringBuilder();
            foreach (int i in AllRows)
            {
                // An out-of-range row index throws, with the index as the message.
                if (i < 0 || i >= TRows.Count)
                    throw new Exception(i.ToString());
                TRow row1 = TRows[i];
                bool IsFrst = true;
                foreach (int idx in AllParts)
                {
                    // Column 0 is never copied, and cells in the other columns are tab-separated.
                    // For rows holding A,B,C and D,E,F in columns 1 to 3, with columns 0, 1 and 3
                    // selected, the text is "A\tC\r\nD\tF\r\n".
                    if (idx != 0)
                    {
                        TCell mCell = row1.Cells[idx];
                        if (!IsFrst)
                            str.Append("\t");
                        str.Append(mCell.Text);
                        IsFrst = false;
                    }
                }
                str.Append("\r\n");
            }
            // The second argument keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(str.ToString(), true);
            return true;
        }
    }
}
