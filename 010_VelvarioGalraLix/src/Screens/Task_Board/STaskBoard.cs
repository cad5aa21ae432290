/*
 * Draws agile tasks as cards in columns with custom GDI+ painting. The columns are board status
 * columns, or sprints when the view is the sprint planning board. Fill copies the view's filtered
 * tasks into allViewTasks. PrefetchTasks then splits them into allTasksByColumn, each column
 * sorted by TaskBoardComparer, and PerformSearch builds filteredTasksByColumn from those lists.
 * OnPaint lays out filteredTasksByColumn using measured heights cached per UniqueID, and records
 * every drawn hit area in clickableElements and headerClickableElements. The mouse handlers
 * hit-test against what the last paint recorded. A drag moves placeholderTask around, and
 * MoveTaskTo then rewrites ordering ids and column membership. filteredTasksByColumn stays null
 * until PrefetchTasks runs, so painting depends on Fill having been called first.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Tools;
using Velvario.GalraLix.Utils.MenuImageLib;
using Velvario.GalraLix.src.Forms;
using ValdeTra.Mpp;
using ValdeTra.src.mpp.Agile;
using ValdeTra.Support.Collections;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.ScrollBar;

namespace Velvario.GalraLix.src.Screens.Task_Board
{
	/// <summary>
	/// Task board screen control. Every visible element except the scrollbars, the search box and
	/// three temporary text boxes is painted by hand, not hosted as a child control.
	/// </summary>
	public class STaskBoard : ScreenControl
	{
		/// <summary>
		/// InitializeSizes must run before Initialize, because Initialize places the scrollbars and
		/// the clip rectangle using HeaderHeight. The pen and search box can use OutlineColor here
		/// because field initializers run before the constructor body.
		/// </summary>
		public STaskBoard()
		{
			InitializeSizes();
			TaskOutlinePen = new Pen(new SolidBrush(OutlineColor), 2);
			ResourceNamesIcon = Properties.Resources.task_board_resource_icon;
			TaskCompletedIcon = Properties.Resources.task_board_completed;
			vScrollBar = new VScrollBarAdv();
			hScrollBar = new HScrollBarAdv();
			searchBox = new SearchBox(OutlineColor);
			scrollTimer = new Timer();
			Initialize();
		}

		/// <summary>
		/// Multiplies each layout size, given in unscaled pixels, by the app scaling factor and
		/// rounds it up. At factor 1.25, ColumnWidth is 212 × 1.25 = 265 and TopMargin is 46 × 1.25
		/// = 57.5, which becomes 58. At factor 1, HeaderHeight is 46 + 18 + 20 = 84, the band that
		/// holds the column titles and never scrolls vertically.
		/// </summary>
		private void InitializeSizes()
		{
			TopMargin = (int)Math.Ceiling(46f * Global.app.ScalingFactor);
			LeftMargin = (int)Math.Ceiling(54f * Global.app.ScalingFactor);
			ColumnWidth = (int)Math.Ceiling(212f * Global.app.ScalingFactor);
			ColumnHorizontalSpace = (int)Math.Ceiling(28f * Global.app.ScalingFactor);
			ColumnVerticalSpace = (int)Math.Ceiling(12f * Global.app.ScalingFactor);
			ColumnTitleWidth = (int)Math.Ceiling(36f * Global.app.ScalingFactor);
			ColumnTitleHeight = (int)Math.Ceiling(18f * Global.app.ScalingFactor);
			ColumnTitleBottomPadding = (int)Math.Ceiling(20f * Global.app.ScalingFactor);
			HeaderHeight = TopMargin + ColumnTitleHeight + ColumnTitleBottomPadding;
			AddNewTaskPlusWidth = (int)Math.Ceiling(36f * Global.app.ScalingFactor);
			AddNewTaskTextWidth = (int)Math.Ceiling(176f * Global.app.ScalingFactor);
			AddNewTaskHeight = (int)Math.Ceiling(36f * Global.app.ScalingFactor);
			AddNewTaskBoxHeight = (int)Math.Ceiling(108f * Global.app.ScalingFactor);
			TaskNameWidth = (int)Math.Ceiling(180f * Global.app.ScalingFactor);
			TaskNameTopMargin = (int)Math.Ceiling(14f * Global.app.ScalingFactor);
			TaskNameBottomMargin = (int)Math.Ceiling(15f * Global.app.ScalingFactor);
			TaskNameLeftMargin = (int)Math.Ceiling(13f * Global.app.ScalingFactor);
			TaskResourceSeparatorWidth = (int)Math.Ceiling(180f * Global.app.ScalingFactor);
			TaskResourceSeparatorLeftMargin = (int)Math.Ceiling(16f * Global.app.ScalingFactor);
			TaskResourceNamesWidth = (int)Math.Ceiling(168f * Global.app.ScalingFactor);
			TaskResourceNamesTopMargin = (int)Math.Ceiling(12f * Global.app.ScalingFactor);
			TaskResourceNamesBottomMargin = (int)Math.Ceiling(13f * Global.app.ScalingFactor);
			TaskResourceNamesLeftMargin = (int)Math.Ceiling(31f * Global.app.ScalingFactor);
			ResourceNamesIconLeftMargin = (int)Math.Ceiling(13f * Global.app.ScalingFactor);
			ResourceNamesIconSize = (int)Math.Ceiling(13f * Global.app.ScalingFactor);
		}

		/// <summary>
		/// One-time wiring of the controls: localized menu texts, click handlers, shortcut handlers
		/// for the text boxes, scrollbars, the search box, the autoscroll timer and the menu icons.
		/// The scrollbar positions set here come from the size at construction time; OnResize
		/// recomputes them later.
		/// </summary>
		private void Initialize()
		{
			BackColor = BackgroundColor;

			ColumnTitleStringFormat.Trimming = StringTrimming.EllipsisCharacter;
			ColumnTitleStringFormat.FormatFlags = StringFormatFlags.NoWrap;

			renameBoardColumnMenuItem.Text = Global.lang.ValueForKey("kAgileTaskBoardContextMenuRename");
			renameBoardColumnMenuItem.Click += RenameBoardColumnMenuItem_Click;
			deleteBoardColumnMenuItem.Text = Global.lang.ValueForKey("kAgileTaskBoardContextMenuDelete");
			deleteBoardColumnMenuItem.Click += DeleteBoardColumnMenuItem_Click;
			moveLeftBoardColumnMenuItem.Text = Global.lang.ValueForKey("kAgileTaskBoardContextMenuMoveLeft");
			moveLeftBoardColumnMenuItem.Click += MoveLeftBoardColumnMenuItem_Click;
			moveRightBoardColumnMenuItem.Text = Global.lang.ValueForKey("kAgileTaskBoardContextMenuMoveRight");
			moveRightBoardColumnMenuItem.Click += MoveRightBoardColumnMenuItem_Click;
			manageSprintsMenuItem.Text = Global.lang.ValueForKey("kAgileManageSprints");
			manageSprintsMenuItem.Click += ManageSprintsMenuItem_Click;
			deleteTaskMenuItem.Text = Global.lang.ValueForKey("kAgileTaskBoardContextMenuDeleteTask");
			deleteTaskMenuItem.Click += DeleteTaskMenuItem_Click;
			taskInformationMenuItem.Text = Global.lang.ValueForKey("kAgileTaskBoardContextMenuInformation") + "...";
			taskInformationMenuItem.Click += TaskInformationMenuItem_Click;
			assignMenuItem.Text = Global.lang.ValueForKey("kAssign") + "...";
			assignMenuItem.Click += AssignMenuItem_Click;
			markTaskCompletedMenuItem.Text = Global.lang.ValueForKey("kAgileTaskBoardContextMenuMark100Complete");
			markTaskCompletedMenuItem.Click += MarkTaskCompletedMenuItem_Click;

			// All four editable boxes share one KeyUp handler that performs the standard clipboard
			// and undo shortcuts.
			searchBox.KeyUp += HandleTextBoxShortcuts;
			addNewColumnTextBox.KeyUp += HandleTextBoxShortcuts;
			addNewTaskTextBox.KeyUp += HandleTextBoxShortcuts;
			boardColumnNameTextBox.KeyUp += HandleTextBoxShortcuts;

			// Only the add-task box reacts to Enter through this handler. The two column-title
			// boxes get HideTextBoxOnEnterPressed when they are shown.
			addNewTaskTextBox.KeyDown += AddNewTaskTextBox_KeyDown;
			addNewColumnTextBox.Visible = false;
			addNewColumnTextBox.MaxLength = 255;
			boardColumnNameTextBox.Visible = false;
			boardColumnNameTextBox.MaxLength = 255;

			Dock = DockStyle.Fill;

			// Layout is suspended while both scrollbars are configured and added, and resumed
			// afterwards.
			vScrollBar.SuspendLayout();
			hScrollBar.SuspendLayout();
			SuspendLayout();
			AutoScroll = false;
			// vScrollBar
			vScrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			vScrollBar.Name = "vScrollBar";
			vScrollBar.Location = new Point(Width - 16, HeaderHeight);
			vScrollBar.Size = new Size(16, Height - HeaderHeight);
			vScrollBar.Minimum = 0;
			vScrollBar.SmallChange = 10;
			vScrollBar.LargeChange = 10;
			vScrollBar.Scroll += VScrollBar_Scroll;
			vScrollBar.Value = 0;
			Controls.Add(vScrollBar);
			vScrollBar.ResumeLayout(false);
			// hScrollBar
			hScrollBar.Anchor = AnchorStyles.Bottom;
			hScrollBar.Name = "hScrollBar";
			hScrollBar.Location = new Point(0, Height - 16);
			hScrollBar.Size = new System.Drawing.Size(Width, 16);
			hScrollBar.Minimum = 0;
			hScrollBar.SmallChange = 10;
			hScrollBar.LargeChange = 10;
			hScrollBar.Scroll += HScrollBar_Scroll;
			hScrollBar.Value = 0;
			Controls.Add(hScrollBar);
			hScrollBar.ResumeLayout(false);

			ResumeLayout(false);
			DoubleBuffered = true;

			// The area below the header band. Task drawing is clipped to it so cards scrolled
			// upward never paint over the column titles.
			headerClipRectangle = new System.Drawing.Rectangle(0, HeaderHeight, Width, Height - HeaderHeight);

			Controls.Add(searchBox);
			searchBox.Location = new System.Drawing.Point(-138, 7);
			searchBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			searchBox.Size = new Size(262, (int)Math.Ceiling(30f * Global.app.ScalingFactor));
			searchBox.TextChanged += SearchBox_TextChanged;

			// The timer runs for the control's whole lifetime and ticks every 160 ms.
			// ScrollTimer_Tick does nothing unless a task is being dragged.
			scrollTimer.Interval = 160;
			scrollTimer.Tick += ScrollTimer_Tick;
			scrollTimer.Start();

			// A WinForms MenuItem whose text is "-" is shown as a separator line.
			separatorMenuItem.Text = "-";

			NiceMenuImage = new MenuImage();
			NiceMenuImage.ImageList = new ImageList();
			NiceMenuImage.ImageList.Images.AddRange(new Image[] {
				Properties.Resources.Delete,
				Properties.Resources.TaskInformation,
				Properties.Resources.Assign,
				Properties.Resources.task_board_completed,
				Properties.Resources.Copy,
				Properties.Resources.RedoQat,
				Properties.Resources.UndoQat,
			});
			NiceMenuImage.SetMenuImage(deleteTaskMenuItem, "0");
			NiceMenuImage.SetMenuImage(taskInformationMenuItem, "1");
			NiceMenuImage.SetMenuImage(assignMenuItem, "2");
			NiceMenuImage.SetMenuImage(markTaskCompletedMenuItem, "3");
			NiceMenuImage.SetMenuImage(separatorMenuItem, null);
			NiceMenuImage.SetMenuImage(renameBoardColumnMenuItem, "4");
			NiceMenuImage.SetMenuImage(deleteBoardColumnMenuItem, "0");
			NiceMenuImage.SetMenuImage(moveLeftBoardColumnMenuItem, "6");
			NiceMenuImage.SetMenuImage(moveRightBoardColumnMenuItem, "5");
		}

		/// <summary>
		/// contextMenu is shared by the column, sprint and task menus, so each setup method clears
		/// it and refills it. currentColumnIndex comes from the latest mouse event. Column 0 can
		/// never be deleted or moved. Move left is allowed only from index 2, so no column can be
		/// moved into position 0. With 4 columns: index 1 allows delete and move right but not move
		/// left, and index 3 allows delete and move left but not move right.
		/// </summary>
		private void SetupBoardColumnTitleContextMenu()
		{
			contextMenu.MenuItems.Clear();
			contextMenu.MenuItems.Add(renameBoardColumnMenuItem);
			contextMenu.MenuItems.Add(deleteBoardColumnMenuItem);
			contextMenu.MenuItems.Add(moveLeftBoardColumnMenuItem);
			contextMenu.MenuItems.Add(moveRightBoardColumnMenuItem);

			deleteBoardColumnMenuItem.Enabled = currentColumnIndex > 0;
			moveLeftBoardColumnMenuItem.Enabled = currentColumnIndex > 0 && currentColumnIndex > 1;
			moveRightBoardColumnMenuItem.Enabled = currentColumnIndex > 0 && currentColumnIndex < mppFile.BoardColumns.Count - 1;
		}

		private void SetupSprintTitleContextMenu()
		{
			contextMenu.MenuItems.Clear();
			contextMenu.MenuItems.Add(manageSprintsMenuItem);
		}

		private void SetupTaskContextMenu()
		{
			contextMenu.MenuItems.Clear();
			contextMenu.MenuItems.Add(deleteTaskMenuItem);
			contextMenu.MenuItems.Add(taskInformationMenuItem);
			contextMenu.MenuItems.Add(separatorMenuItem);
			contextMenu.MenuItems.Add(assignMenuItem);
			contextMenu.MenuItems.Add(markTaskCompletedMenuItem);
		}

		/// <summary>
		/// Enter commits the new task exactly as clicking the Add button does.
		/// </summary>
		private void AddNewTaskTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter)
			{
				OnAddNewTaskAddClicked();
			}
		}

		/// <summary>
		/// Senders that are not TextBox instances are ignored. Other key combinations fall through
		/// the switch without any effect.
		/// </summary>
		private void HandleTextBoxShortcuts(object sender, KeyEventArgs e)
		{
			if (sender == null || !(sender is TextBox))
			{
				return;
			}
			TextBox txt = (TextBox)sender;
			switch (e.KeyData)
			{
				case (Keys.A | Keys.Control):
					txt.SelectAll();
					break;
				case (Keys.X | Keys.Control):
					txt.Cut();
					break;
				case (Keys.C | Keys.Control):
					txt.Copy();
					break;
				case (Keys.V | Keys.Control):
					txt.Paste();
					break;
				case (Keys.Z | Keys.Control):
					txt.Undo();
					break;
			}
		}

		/// <summary>
		/// Does nothing without a selection, on a protected project, or for a subproject task
		/// (which also shows an alert). Otherwise it writes the text "100%" into field 32 and
		/// rebuilds the columns, because the completed icon depends on the task's percent complete.
		/// </summary>
		private void MarkTaskCompletedMenuItem_Click(object sender, EventArgs e)
		{
			if (selectedTask == null)
			{
				return;
			}
			if (Global.app.ShowProjectIsProtectedWarning())
			{
				return;
			}
			if (ShowCannotEditSubproject())
			{
				return;
			}
			selectedTask.SetField(32, "100%");
			RefreshScreen(true);
		}

		/// <summary>
		/// Hands off to the application's team-member assign command, which works on the current
		/// selection reported by GetSelectedItems.
		/// </summary>
		private void AssignMenuItem_Click(object sender, EventArgs e)
		{
			if (selectedTask == null)
			{
				return;
			}
			Global.app.buttonItemAssignTeamMember_Click(null, null);
		}

		private void TaskInformationMenuItem_Click(object sender, EventArgs e)
		{
			if (selectedTask == null)
			{
				return;
			}
			TaskInformation();
		}

		/// <summary>
		/// After a successful delete the selection is cleared before the refresh, so no reference
		/// to the removed task remains.
		/// </summary>
		private void DeleteTaskMenuItem_Click(object sender, EventArgs e)
		{
			if (DeleteItem())
			{
				selectedTask = null;
				Global.app.RefreshItems(View.Name);
			}
		}

		/// <summary>
		/// Any exception, for example from currentColumnIndex being -1, is discarded and the board
		/// is left unchanged.
		/// </summary>
		private void MoveRightBoardColumnMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				BoardColumn column = mppFile.BoardColumns[currentColumnIndex];
				mppFile.BoardColumns.MoveRight(column);
				RefreshScreen(true);
			}
			catch { }
		}

		private void MoveLeftBoardColumnMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				BoardColumn column = mppFile.BoardColumns[currentColumnIndex];
				mppFile.BoardColumns.MoveLeft(column);
				RefreshScreen(true);
			}
			catch { }
		}

		/// <summary>
		/// The board is rebuilt only when the dialog is confirmed with OK.
		/// </summary>
		private void ManageSprintsMenuItem_Click(object sender, EventArgs e)
		{
			ManageSprintsDialog d = new ManageSprintsDialog(mppFile);
			if (d.ShowDialog() == DialogResult.OK)
			{
				RefreshScreen(true);
			}
		}

		/// <summary>
		/// Deleted triggers a full rebuild, and ColumnNotEmpty shows a warning. Any other result,
		/// and any exception, leaves the screen as it is.
		/// </summary>
		private void DeleteBoardColumnMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				BoardColumn column = mppFile.BoardColumns[currentColumnIndex];
				BoardColumns.DeleteResult result = mppFile.BoardColumns.Delete(column);
				if (result == BoardColumns.DeleteResult.Deleted)
				{
					RefreshScreen(true);
				}
				else if (result == BoardColumns.DeleteResult.ColumnNotEmpty)
				{
					TalvaDor.HMessageBox.Show(
						Global.lang.FENVEVEXDictionary["kAgileTaskBoardNotEmptyColumn"].ToString(),
						Global.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
			catch { }
		}

		/// <summary>
		/// Places a text box over the column title to edit it in place. The box is a child control
		/// in unscrolled client coordinates while titles are painted in scrolled coordinates, so
		/// scrollOffsetX is added. Example at factor 1 with column index 2 and scrollOffsetX -100:
		/// 54 + 2 × 240 - 100 = 434.
		/// </summary>
		private void RenameBoardColumnMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (!Controls.Contains(boardColumnNameTextBox))
				{
					Controls.Add(boardColumnNameTextBox);
				}

				// The column is copied into activeColumnIndex because currentColumnIndex changes
				// on every mouse move, and the commit in VisibleChanged must still target this
				// column.
				activeColumnIndex = currentColumnIndex;
				BoardColumn column = mppFile.BoardColumns[activeColumnIndex];
				int x = LeftMargin + (column.Index * (ColumnWidth + ColumnHorizontalSpace)) + scrollOffsetX;
				int y = TopMargin;
				boardColumnNameTextBox.Size = new System.Drawing.Size(ColumnWidth, ColumnTitleHeight);
				boardColumnNameTextBox.Location = new System.Drawing.Point(x, y);
				boardColumnNameTextBox.Text = column.Title;
				boardColumnNameTextBox.BorderStyle = BorderStyle.FixedSingle;
				// Each handler is removed before it is added so that renaming many times never
				// attaches it twice.
				boardColumnNameTextBox.VisibleChanged -= BoardColumnNameTextBox_VisibleChanged;
				boardColumnNameTextBox.VisibleChanged += BoardColumnNameTextBox_VisibleChanged;
				boardColumnNameTextBox.LostFocus -= BoardColumnNameTextBox_LostFocus;
				boardColumnNameTextBox.LostFocus += BoardColumnNameTextBox_LostFocus;
				boardColumnNameTextBox.KeyDown -= HideTextBoxOnEnterPressed;
				boardColumnNameTextBox.KeyDown += HideTextBoxOnEnterPressed;
				boardColumnNameTextBox.ShortcutsEnabled = true;
				boardColumnNameTextBox.Visible = true;
			}
			catch { }
		}

		/// <summary>
		/// Losing focus hides the box, and the VisibleChanged handler then commits the edit.
		/// </summary>
		private void BoardColumnNameTextBox_LostFocus(object sender, EventArgs e)
		{
			boardColumnNameTextBox.Visible = false;
		}

		/// <summary>
		/// Commit on hide: empty text is ignored and no change is made. Otherwise the column title
		/// is set, the box text is cleared and the measurement caches are invalidated without
		/// re-bucketing tasks. On show, the box takes focus and the caret goes to the start.
		/// </summary>
		private void BoardColumnNameTextBox_VisibleChanged(object sender, EventArgs e)
		{
			if (!boardColumnNameTextBox.Visible)
			{
				if (string.IsNullOrEmpty(boardColumnNameTextBox.Text))
				{
					return;
				}
				mppFile.BoardColumns[activeColumnIndex].SetTitle(boardColumnNameTextBox.Text);
				boardColumnNameTextBox.Text = "";
				activeColumnIndex = -1;
				RefreshScreen(false);
			}
			else
			{
				boardColumnNameTextBox.Focus();
				boardColumnNameTextBox.Select(0, 0);
			}
		}

		/// <summary>
		/// Returns either an empty list or a list holding only the selected task.
		/// </summary>
		public override ArrayList GetSelectedItems()
		{
			ArrayList resultSelection = new ArrayList();
			if (selectedTask != null)
			{
				resultSelection.Add(selectedTask);
			}
			return resultSelection;
		}

		/// <summary>
		/// The in-place editors are hidden because their client positions would no longer match the
		/// resized layout. The scrollbars leave a 16-pixel corner free for each other, and both
		/// scroll ranges are recomputed for the new size.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			boardColumnNameTextBox.Visible = false;
			addNewColumnTextBox.Visible = false;
			vScrollBar.Location = new Point(Width - 16, HeaderHeight);
			vScrollBar.Size = new Size(16, Height - HeaderHeight - 16);
			hScrollBar.Location = new Point(0, Height - 16);
			hScrollBar.Size = new Size(Width - 16, 16);
			headerClipRectangle = new System.Drawing.Rectangle(0, HeaderHeight, Width, Height - HeaderHeight);
			ComputeTotalWidth();
			ComputeTotalHeight();
			Invalidate();
		}

		/// <summary>
		/// Marks the draw offsets stale and clears the measurement caches, re-bucketing tasks when
		/// newItems is true. The next paint measures every card again, and CacheTaskDrawOffsets
		/// then resizes the scroll ranges.
		/// </summary>
		public override void RefreshScreen(bool newItems, bool preserveFocus = false)
		{
			mustRefreshDrawOffsetsCache = true;
			RegenerateCache(newItems);
			ComputeTotalHeight();
			SetOptions();
			Invalidate();
		}

		/// <summary>
		/// View.DeleteTask takes a row index in the view's visible task list, so the selected task
		/// is looked up there by reference first. If the task is not found, nothing is deleted and
		/// false is returned, after the same protection and subproject checks used by the other
		/// edit commands.
		/// </summary>
		public override bool DeleteItem()
		{
			if (selectedTask == null)
			{
				return false;
			}
			if (Global.app.ShowProjectIsProtectedWarning())
			{
				return false;
			}
			if (ShowCannotEditSubproject())
			{
				return false;
			}
			// Need index as shown by grid.
			int rowIndex = -1;
			List<ValdeTra.Mpp.Task> tasks = View.GetVisibleTasks();
			for (int i = 0; i < tasks.Count; i++)
			{
				if (selectedTask == tasks.ElementAt(i))
				{
					rowIndex = i;
					break;
				}
			}
			if (rowIndex == -1)
			{
				return false;
			}
			View.DeleteTask(rowIndex);
			return true;
		}

		/// <summary>
		/// Opens the resource assignment dialog for a one-task list holding the selection, or shows
		/// a "select a task" message when nothing is selected.
		/// </summary>
		public override void AssignResources()
		{
			if (selectedTask == null)
			{
				TalvaDor.HMessageBox.Show(Global.app.mFile.Lang.ValueForKeyNewLine("kPleaseSelectTask"), Global.ProductName);
				return;
			}
			ArrayList arrayList = new ArrayList() { selectedTask };
			Velvario.GalraLix.Sources.Forms.AssignResources assignResources = new Velvario.GalraLix.Sources.Forms.AssignResources(selectedTask.ParentFile, arrayList);
			assignResources.ShowDialog();
		}

		/// <summary>
		/// Group tasks are skipped without any message. After OK, the upper view is refreshed under
		/// a wait cursor and the file is flagged as changed.
		/// </summary>
		public override void AssignTeamMembers()
		{
			if (selectedTask == null)
			{
				TalvaDor.HMessageBox.Show(Global.app.mFile.Lang.ValueForKeyNewLine("kPleaseSelectTask"), Global.ProductName);
				return;
			}
			if (selectedTask.IsGroup)
			{
				return;
			}
			src.Forms.Unify.AssignTeamMembers assignTeamMembers = new src.Forms.Unify.AssignTeamMembers(selectedTask);
			if (assignTeamMembers.ShowDialog() == DialogResult.OK)
			{
				Global.app.Cursor = Cursors.WaitCursor;
				Global.app.upperView.RefreshScreen(false);
				Global.app.changesWereMade = true;
				Global.app.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// A task counts as recurring only if Recurring is non-null and true and RecurringTask is
		/// set. Such tasks get the recurring-task dialog, and all others get the ordinary task
		/// information dialog.
		/// </summary>
		public override void TaskInformation()
		{
			if (selectedTask == null)
			{
				return;
			}
			if (selectedTask.Recurring == null || !(bool)selectedTask.Recurring || selectedTask.RecurringTask == null)
			{
				using (Velvario.GalraLix.Forms.TaskInfo taskInfo = new Velvario.GalraLix.Forms.TaskInfo(selectedTask))
				{
					taskInfo.ShowDialog();
				}
			}
			else
			{
				Velvario.GalraLix.Sources.Forms.RecurringTaskInformation recurringTaskInformation = new Velvario.GalraLix.Sources.Forms.RecurringTaskInformation(selectedTask, true);
				recurringTaskInformation.ShowDialog();
				recurringTaskInformation.Dispose();
			}
		}

		/// <summary>
		/// Opens the task information dialog with its notes part selected. Tasks that are IsNull
		/// are skipped as well as no selection.
		/// </summary>
		public override void TaskNotes()
		{
			if (selectedTask == null || selectedTask.IsNull)
			{
				return;
			}
			using (Velvario.GalraLix.Forms.TaskInfo taskInfo = new Velvario.GalraLix.Forms.TaskInfo(selectedTask, Velvario.GalraLix.Forms.TaskInfoEnum.Notes, false))
			{
				taskInfo.ShowDialog();
			}
		}

		/// <summary>
		/// Does nothing when the add-task text box is empty. The new task is inserted after the
		/// last visible task and its field 14 gets the typed text. It is placed in the board column
		/// and the sprint whose unique id is 0, with every ordering id set to 0. Resetting Filled
		/// makes Fill reload the view so the new task is bucketed.
		/// </summary>
		public override void InsertNewItem()
		{
			if (addNewTaskTextBox.Text.Length > 0)
			{
				ValdeTra.Mpp.Task newTask = View.InsertTask(View.GetVisibleTasks().Count);
				newTask.SetField(14, addNewTaskTextBox.Text);
				newTask.BoardStatus = mppFile.BoardColumns.GetByUniqueId(0);
				newTask.BoardStatusColumnOrderingId = 0;
				newTask.NextAvailableBoardStatusColumnOrderingId = 0;
				newTask.Sprint = mppFile.Sprints.GetByUniqueId(0);
				newTask.SprintColumnOrderingId = 0;
				newTask.NextAvailableSprintColumnOrderingId = 0;
				Filled = false;
				Fill(mppFile, View.Name);
			}
		}

		/// <summary>
		/// On the first fill, Global.app.SwitchFill is forced to true for the base call only and
		/// then restored to its previous value. The board kind is decided by the view's English
		/// name. That choice fixes the comparer and the ordering-id helper used by every later sort
		/// and move.
		/// </summary>
		public override void Fill(MPPFile mFile, string ViewName)
		{
			bool oldSwitchFill = Global.app.SwitchFill;
			if (!Filled && !Global.app.SwitchFill)
			{
				Global.app.SwitchFill = true;
			}
			base.Fill(mFile, ViewName);
			Global.app.SwitchFill = oldSwitchFill;
			Filled = true;
			ViewData viewData = mFile.Views[ViewName];
			isSprintPlanningBoard = viewData.EnglishName == "Sprint Planning Board";
			taskBoardComparer = new TaskBoardComparer(isSprintPlanningBoard);
			if (isSprintPlanningBoard)
			{
				orderingIdHelper = new SprintColumnOrderingId();
			}
			else
			{
				orderingIdHelper = new BoardStatusColumnOrderingId();
			}
			// Snapshot of the view's filtered tasks. PrefetchTasks always starts from this array,
			// so any other change to the task set only shows up after the next Fill.
			allViewTasks = viewData.AllFiltredTasks.Cast<ValdeTra.Mpp.Task>().ToArray();
			mustRefreshDrawOffsetsCache = true;
			RegenerateCache(true);
			ComputeTotalHeight();
			SetOptions();
		}

		/// <summary>
		/// Filtering is offered only for the view whose English name is exactly "TaskBoard".
		/// </summary>
		protected override void SetOptions()
		{
			base.SetOptions();
			CanFilter = !string.IsNullOrEmpty(View.EnglishName) && View.EnglishName.Equals("TaskBoard");
			CanViewTaskInformation = true;
			CanViewTaskNotes = true;
			HasSplitter = false;
		}

		/// <summary>
		/// Paints in two passes. First the header titles, shifted horizontally only. Then the task
		/// area, clipped below the header and shifted both ways. Scroll offsets are re-derived here
		/// from the scrollbar values, so code that sets a scrollbar Value directly is still picked
		/// up.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (ActiveControl == null)
			{
				Focus();
			}
			scrollOffsetX = -Clamp(hScrollBar.Minimum, hScrollBar.Maximum, hScrollBar.Value);
			scrollOffsetY = -Clamp(vScrollBar.Minimum, vScrollBar.Maximum, vScrollBar.Value);
			e.Graphics.Clear(BackgroundColor);
			
			// Hit areas are rebuilt from scratch on each paint, so the mouse handlers only ever
			// see elements drawn in the latest frame.
			headerClickableElements.Clear();
			clickableElements.Clear();
			
			GraphicsState state = e.Graphics.Save();

			e.Graphics.TranslateTransform(scrollOffsetX, 0);

			if (isSprintPlanningBoard)
			{
				for (int index = 0; index < mppFile.Sprints.Count; index++)
				{
					Sprint sprint = mppFile.Sprints[index];
					DrawColumnTitle(e.Graphics, sprint);
				}
			}
			else
			{
				for (int index = 0; index < mppFile.BoardColumns.Count; index++)
				{
					BoardColumn column = mppFile.BoardColumns[index];
					DrawColumnTitle(e.Graphics, column);
				}
				if (Global.HPPMode)
				{
					DrawAddNewColumn(e.Graphics);
				}
			}

			// The horizontal shift is undone before SetClip because GDI+ applies the current
			// transform to the clip rectangle. The clip must be given in client coordinates, so
			// the shift is reapplied only afterwards.
			e.Graphics.TranslateTransform(-scrollOffsetX, 0);
			e.Graphics.SetClip(headerClipRectangle);
			e.Graphics.TranslateTransform(scrollOffsetX, 0);

			GraphicsState state2 = e.Graphics.Save();
			e.Graphics.TranslateTransform(0, scrollOffsetY);

			// Slot position of the dragged task. It is drawn at the end so that it stays on top.
			int movingX = 0;
			int movingY = 0;
			// Measuring needs a Graphics, so the cache is rebuilt lazily in the first paint after
			// it is marked stale.
			if (mustRefreshDrawOffsetsCache)
			{
				CacheTaskDrawOffsets(e.Graphics);
				mustRefreshDrawOffsetsCache = false;
			}
			for (int i = 0; i < filteredTasksByColumn.Count; i++)
			{
				// currentTaskY is the running vertical cursor. DrawNewTask and DrawTask advance
				// it, and each column restarts it just below the header.
				currentTaskY = HeaderHeight + 2;
				List<ValdeTra.Mpp.Task> tasks = filteredTasksByColumn[i];
				int taskX = LeftMargin + i * (ColumnWidth + ColumnHorizontalSpace);
				// Draw "Add new task" at the top of the first Board column
				if (Global.HPPMode && i == 0)
				{
					DrawNewTask(e.Graphics);
					if (showAddNewTaskBox)
					{
						DrawAddNewTaskBox(e.Graphics, taskX, currentTaskY);
						if (addNewTaskTextBox.Visible)
						{
							addNewTaskTextBox.Focus();
							// If the open input box sits above the visible area or left of it, the
							// paint stops here. The scroll call invalidates, and the next paint
							// runs with the corrected offset. Example at factor 1: the box top is
							// 84 + 2 + 36 + 12 = 134, and with scrollOffsetY -100 that gives 134 -
							// 100 - 84 = -50, so the view scrolls up by 50.
							int addNewTaskOffsetY = currentTaskY + scrollOffsetY - HeaderHeight;
							if (addNewTaskOffsetY < 0)
							{
								ScrollVerticallyBy(addNewTaskOffsetY);
								return;
							}
							int addNewTaskOffsetX = taskX + scrollOffsetX;
							if (addNewTaskOffsetX < 0)
							{
								ScrollHorizontallyBy(addNewTaskOffsetX);
								return;
							}
						}
						currentTaskY += AddNewTaskBoxHeight + ColumnVerticalSpace;
					}
				}

				// When a drag hovers over this row, a gap as tall as the placeholder is opened
				// before the task at that row. The gap's top is remembered here so the grey
				// rectangle can be filled after the loop.
				int placeholderTaskY = 0;
				for (int row = 0; row < tasks.Count; row++)
				{
					ValdeTra.Mpp.Task task = tasks[row];
					TaskDataDrawOffsets taskDataDrawOffsets = GetCachedTaskDrawOffsets(e.Graphics, task);
					// Draw rectangle as a placeholder when moving the task
					if (placeholderTask != null && placeholderTask.ColumnIndex == i && placeholderTask.RowIndex == row)
					{
						placeholderTaskY = currentTaskY;
						currentTaskY += placeholderTask.Height + ColumnVerticalSpace;
					}
					// The dragged task only records where its slot would be and does not advance
					// currentTaskY, so its original place closes up while it floats.
					if (selectedTask == task && movingTask)
					{
						movingX = taskX;
						movingY = currentTaskY;
					}
					else
					{
						// Culling: cards entirely below the control or above the header band are
						// not drawn, but the cursor still advances. Culled cards get no hit area,
						// so they cannot be clicked or used as drop targets.
						if (currentTaskY + scrollOffsetY > Height ||
							(currentTaskY + taskDataDrawOffsets.TaskHeight) < (-scrollOffsetY + HeaderHeight))
						{
							// Skip drawing when out of view
							currentTaskY += taskDataDrawOffsets.TaskHeight;
							currentTaskY += ColumnVerticalSpace;
							continue;
						}
						else
						{
							DrawTask(e.Graphics, task, taskX, currentTaskY, ref taskDataDrawOffsets);
						}
					}
				}
				// A placeholder whose row is past the last task sits after the last card in the
				// column.
				if (placeholderTask != null && placeholderTask.ColumnIndex == i)
				{
					if (placeholderTask.RowIndex >= tasks.Count)
					{
						placeholderTaskY = currentTaskY;
					}
					e.Graphics.FillRectangle(TaskPlaceholderBrush, taskX, placeholderTaskY, ColumnWidth, placeholderTask.Height);
				}
			}

			// Draw moved task after every other one so it is always on top
			if (selectedTask != null && movingTask)
			{
				TaskDataDrawOffsets taskDataDrawOffsets = GetCachedTaskDrawOffsets(e.Graphics, selectedTask);
				DrawTask(e.Graphics, selectedTask, movingX, movingY, ref taskDataDrawOffsets);
			}

			e.Graphics.Restore(state2);
			e.Graphics.Restore(state);
		}

		/// <summary>
		/// The x position uses the column's own Index, not the loop counter. The hit area is stored
		/// in header coordinates, which shift horizontally but never vertically.
		/// </summary>
		private void DrawColumnTitle(Graphics graphics, BoardColumn column)
		{
			int x = LeftMargin + (column.Index * (ColumnWidth + ColumnHorizontalSpace));
			int y = TopMargin;
			graphics.DrawString(column.Title, ColumnTitleFont, ColumnTitleBrush, new RectangleF(x, y, ColumnWidth, ColumnTitleHeight), ColumnTitleStringFormat);
			headerClickableElements.Add(new ClickableElement()
			{
				Type = ClickableElement.Types.BoardColumnTitle,
				X = x,
				Y = y,
				Width = ColumnWidth,
				Height = ColumnTitleHeight
			});
		}

		/// <summary>
		/// Same as the board column title but for a sprint. The sprint Index is cast to int for the
		/// position.
		/// </summary>
		private void DrawColumnTitle(Graphics graphics, Sprint sprint)
		{
			int x = LeftMargin + ((int)sprint.Index * (ColumnWidth + ColumnHorizontalSpace));
			int y = TopMargin;
			graphics.DrawString(sprint.Title, ColumnTitleFont, ColumnTitleBrush, new RectangleF(x, y, ColumnWidth, ColumnTitleHeight), ColumnTitleStringFormat);
			headerClickableElements.Add(new ClickableElement()
			{
				Type = ClickableElement.Types.SprintTitle,
				X = x,
				Y = y,
				Width = ColumnWidth,
				Height = ColumnTitleHeight
			});
		}

		/// <summary>
		/// Skipped while the new-column editor is open, since the text box covers this slot. The
		/// label sits one column slot to the right of the last board column.
		/// </summary>
		private void DrawAddNewColumn(Graphics graphics)
		{
			if (addNewColumnTextBox.Visible)
			{
				return;
			}
			int x = LeftMargin + ((ColumnWidth + ColumnHorizontalSpace) * mppFile.BoardColumns.Count);
			int y = TopMargin;
			graphics.DrawString(Global.lang.ValueForKey("kAgileAddNewColumn"), ColumnTitleFont, AddNewColumnTitleBrush, new Rectangle(x, y, ColumnWidth, ColumnTitleHeight), ColumnTitleStringFormat);
			headerClickableElements.Add(new ClickableElement()
			{
				Type = ClickableElement.Types.AddNewColumn,
				X = x,
				Y = y,
				Width = ColumnWidth,
				Height = ColumnTitleHeight
			});
		}

		/// <summary>
		/// Draws the "+" tile and the text tile of the add-task button at the current cursor,
		/// records one hit area covering both tiles, and moves the cursor below them.
		/// </summary>
		private void DrawNewTask(Graphics graphics)
		{
			int toggleX = LeftMargin;
			clickableElements.Add(new ClickableElement()
			{
				Type = ClickableElement.Types.AddNewTask,
				X = toggleX,
				Y = currentTaskY,
				Width = AddNewTaskPlusWidth + AddNewTaskTextWidth,
				Height = AddNewTaskHeight
			});
			graphics.FillRectangle(new SolidBrush(AddNewTaskPlusBackgroundColor), toggleX, currentTaskY, AddNewTaskPlusWidth, AddNewTaskHeight);
			graphics.DrawString("+", new Font("Arial", 18, FontStyle.Bold), Brushes.White, toggleX + 7.5f, currentTaskY + 2.5f);
			toggleX += AddNewTaskPlusWidth;
			graphics.FillRectangle(Brushes.White, toggleX, currentTaskY, AddNewTaskTextWidth, AddNewTaskHeight);
			graphics.DrawString(ValdeTra.Mpp.MPPUtility.RemoveAmp(Global.lang.ValueForKey("kEdit_NewTask")), TaskNameFont, Brushes.Black, toggleX + 10, currentTaskY + 10);
			currentTaskY += AddNewTaskHeight + ColumnVerticalSpace;
		}

		/// <summary>
		/// Draws one card at content coordinates (x, y). For the dragged task, (x, y) is replaced
		/// by the pointer position minus the grab offset minus the scroll offsets, turning client
		/// coordinates into translated drawing coordinates. The card's vertical parts stack as top
		/// margin, name, bottom margin, then separator, resource top margin and resource names,
		/// matching GetTaskDataDrawOffsets.
		/// </summary>
		private void DrawTask(Graphics graphics, ValdeTra.Mpp.Task task, int x, int y, ref TaskDataDrawOffsets taskDataDrawOffsets)
		{
			bool showResources = task.ResourceNames.Count() > 0;

			// A hit area is recorded only for cards whose top is above the bottom edge of the
			// control.
			bool shouldDrawOutlineRect = y + scrollOffsetY <= Height;

			int taskY = y;
			RectangleF? clipBeforeDraw = null;
			Rectangle? clipRectangle = null;
			bool drawingMovedTask = selectedTask == task && movingTask;
			if (selectedTask == task && movingTask)
			{
				x = mousePosition.X - selectedTaskOffsetX - scrollOffsetX;
				y = mousePosition.Y - selectedTaskOffsetY - scrollOffsetY;
				// While the dragged card is drawn, the clip is narrowed to the card's rectangle
				// and the previous clip is saved so it can be put back.
				clipBeforeDraw = graphics.ClipBounds;
				clipRectangle = new Rectangle(x, y, ColumnWidth, taskDataDrawOffsets.TaskHeight);
				graphics.SetClip(clipRectangle.Value);
			}
			int outlineX = x - 1;
			int outlineY = y - 1;
			graphics.FillRectangle(drawingMovedTask ? MovingTaskBackgroundBrush : TaskBackgroundBrush, x, y, ColumnWidth, taskDataDrawOffsets.TaskHeight);
			if (task.PercentComplete.CanShow100Percent)
			{
				graphics.DrawImageUnscaled(TaskCompletedIcon, x + ColumnWidth - 22, y + 6);
			}
			y += TaskNameTopMargin;
			graphics.DrawString(task.Name, TaskNameFont, drawingMovedTask ? MovingTaskNameBrush : TaskNameBrush, new Rectangle(x + TaskNameLeftMargin, y, TaskNameWidth, taskDataDrawOffsets.TaskNameHeight));
			y += taskDataDrawOffsets.TaskNameHeight;
			y += TaskNameBottomMargin;
			if (showResources)
			{
				// The separator is drawn 6 pixels above the running y, inside the name's bottom
				// margin. The following y++ accounts for the 1-pixel separator in the height
				// formula.
				graphics.FillRectangle(drawingMovedTask ? MovingTaskResourceSeparatorBrush : TaskResourceSeparatorBrush, x + TaskResourceSeparatorLeftMargin, y - 6, TaskResourceSeparatorWidth, 1);
				y++;
				y += TaskResourceNamesTopMargin;
				graphics.DrawImageUnscaled(ResourceNamesIcon, x + ResourceNamesIconLeftMargin, y - 2);
				graphics.DrawString(task.ResourceNames.ToString(), TaskResourceNamesFont, drawingMovedTask ? MovingTaskNameBrush : TaskNameBrush, new Rectangle(x + TaskResourceNamesLeftMargin, y, TaskResourceNamesWidth, taskDataDrawOffsets.ResourceNamesHeight));
			}
			if (selectedTask == task && !movingTask)
			{
				// The selection outline starts 1 pixel left and above the card and is 2 pixels
				// wider than it.
				graphics.DrawRectangle(TaskOutlinePen, outlineX, outlineY, ColumnWidth + 2, taskDataDrawOffsets.TaskHeight);
			}
			if (selectedTask != task || !movingTask)
			{
				// Don't move currentTaskY because the task is being moved
				currentTaskY += taskDataDrawOffsets.TaskHeight;
				currentTaskY += ColumnVerticalSpace;
			}
			// The hit area keeps the card's top from before the internal y offsets were added, so
			// it covers the whole card.
			if (shouldDrawOutlineRect && !drawingMovedTask)
			{
				clickableElements.Add(new ClickableElement()
				{
					Type = ClickableElement.Types.Task,
					Task = task,
					X = x,
					Y = taskY,
					Width = ColumnWidth,
					Height = taskDataDrawOffsets.TaskHeight
				});
			}
			// The earlier clip is restored and the dragged card's rectangle is excluded from it,
			// so anything drawn later in this paint cannot cover the card.
			if (clipBeforeDraw.HasValue)
			{
				graphics.SetClip(clipBeforeDraw.Value);
			}
			if (clipRectangle.HasValue)
			{
				graphics.ExcludeClip(clipRectangle.Value);
			}
		}

		/// <summary>
		/// Converts content coordinates to client coordinates by adding the scroll offsets. The box
		/// is added to Controls on first use and repositioned on every paint, so it follows
		/// scrolling.
		/// </summary>
		private void ShowAddNewTaskTextBox(int x, int y)
		{
			if (!Controls.Contains(addNewTaskTextBox))
			{
				Controls.Add(addNewTaskTextBox);
			}
			addNewTaskTextBox.Location = new System.Drawing.Point(x + scrollOffsetX, y + scrollOffsetY);
			addNewTaskTextBox.Size = new System.Drawing.Size((int)Math.Ceiling(172f * Global.app.ScalingFactor), 30);
			addNewTaskTextBox.BorderStyle = BorderStyle.None;
		}

		/// <summary>
		/// Lays out the input box with a close icon, a text field outline and an Add button, all
		/// offset by scaled amounts from the card origin. The close icon's hit area is a fixed 26 ×
		/// 26 pixels that does not scale.
		/// </summary>
		private void DrawAddNewTaskBox(Graphics graphics, int x, int y)
		{
			graphics.FillRectangle(TaskBackgroundBrush, x, y, ColumnWidth, AddNewTaskBoxHeight);
			// [X]
			int closeX = x + (int)Math.Ceiling(186f * Global.app.ScalingFactor);
			int closeY = y + 1;
			graphics.DrawImageUnscaled(CloseImage, closeX, closeY);
			clickableElements.Add(new ClickableElement()
			{
				Type = ClickableElement.Types.AddNewTaskClose,
				X = closeX,
				Y = closeY,
				Width = 26,
				Height = 26
			});
			// Textbox
			int textboxX = x + (int)Math.Ceiling(11f * Global.app.ScalingFactor);
			int textboxY = y + (int)Math.Ceiling(27f * Global.app.ScalingFactor);
			int textboxWidth = (int)Math.Ceiling(190f * Global.app.ScalingFactor);
			int textboxHeight = (int)Math.Ceiling(29f * Global.app.ScalingFactor);
			graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(255, 212, 212, 212))), textboxX, textboxY, textboxWidth, textboxHeight);
			clickableElements.Add(new ClickableElement()
			{
				Type = ClickableElement.Types.AddNewTaskTextBoxPlaceholder,
				X = x + (int)Math.Ceiling(12f * Global.app.ScalingFactor),
				Y = y + (int)Math.Ceiling(28f * Global.app.ScalingFactor),
				Width = (int)Math.Ceiling(188f * Global.app.ScalingFactor),
				Height = (int)Math.Ceiling(27f * Global.app.ScalingFactor)
			});
			using (StringFormat sf = new StringFormat())
			{
				sf.FormatFlags = StringFormatFlags.NoWrap;
				sf.Trimming = StringTrimming.Character;
				ShowAddNewTaskTextBox(x + (int)Math.Ceiling(20f * Global.app.ScalingFactor), y + (int)Math.Ceiling(35f * Global.app.ScalingFactor));
				// While the real text box is hidden, its text is painted in the same spot so the
				// box looks unchanged.
				if (!addNewTaskTextBox.Visible)
				{
					graphics.DrawString(addNewTaskTextBox.Text, TaskNameFont, TaskNameBrush, new Rectangle(x + (int)Math.Ceiling(20f * Global.app.ScalingFactor), y + (int)Math.Ceiling(35f * Global.app.ScalingFactor), addNewTaskTextBox.Width, addNewTaskTextBox.Height), sf);
				}
			}
			// [Add]
			using (StringFormat sf = new StringFormat())
			{
				sf.LineAlignment = StringAlignment.Center;
				sf.Alignment = StringAlignment.Center;
				int addX = x + (int)Math.Ceiling(126f * Global.app.ScalingFactor);
				int addY = y + (int)Math.Ceiling(74f * Global.app.ScalingFactor);
				int addWidth = (int)Math.Ceiling(75f * Global.app.ScalingFactor);
				int addHeight = (int)Math.Ceiling(25f * Global.app.ScalingFactor);
				graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 210, 210, 210)), addX, addY, addWidth, addHeight);
				graphics.DrawString(Global.lang.ValueForKey("kAgileAdd"), TaskNameFont, TaskNameBrush, new Rectangle(x + (int)Math.Ceiling(128f * Global.app.ScalingFactor), y + (int)Math.Ceiling(75f * Global.app.ScalingFactor), (int)Math.Ceiling(69f * Global.app.ScalingFactor), (int)Math.Ceiling(23f * Global.app.ScalingFactor)), sf);
				clickableElements.Add(new ClickableElement()
				{
					Type = ClickableElement.Types.AddNewTaskAdd,
					X = x + (int)Math.Ceiling(131f * Global.app.ScalingFactor),
					Y = y + (int)Math.Ceiling(74f * Global.app.ScalingFactor),
					Width = (int)Math.Ceiling(70f * Global.app.ScalingFactor),
					Height = (int)Math.Ceiling(25f * Global.app.ScalingFactor)
				});
			}
		}

		/// <summary>
		/// The box adds AddNewTaskBoxHeight to the first column, so the scroll range is recomputed
		/// after hiding it.
		/// </summary>
		private void OnAddNewTaskBoxClose()
		{
			addNewTaskTextBox.Text = "";
			showAddNewTaskBox = false;
			ComputeTotalHeight();
			Invalidate();
		}

		/// <summary>
		/// The protection and subproject checks run before the box opens. Note that the subproject
		/// check looks at the selected task, not at the task to be created.
		/// </summary>
		private void OnAddNewTaskClicked()
		{
			if (Global.app.ShowProjectIsProtectedWarning())
			{
				return;
			}
			if (ShowCannotEditSubproject())
			{
				return;
			}
			showAddNewTaskBox = true;
			addNewTaskTextBox.Visible = true;
			addNewTaskTextBox.Focus();
			ComputeTotalHeight();
			Invalidate();
		}

		/// <summary>
		/// The text box is cleared only after InsertNewItem has read its text. Reversing these
		/// steps would insert nothing.
		/// </summary>
		private void OnAddNewTaskAddClicked()
		{
			showAddNewTaskBox = false;
			InsertNewItem();
			addNewTaskTextBox.Visible = false;
			addNewTaskTextBox.Text = "";
			Global.app.activeView.RefreshScreen(true);
		}

		/// <summary>
		/// Scrolls fully to the right first, so the slot after the last column is visible.
		/// ScrollHorizontallyBy updates scrollOffsetX before the box position is computed from it.
		/// </summary>
		private void OnAddNewColumnClicked()
		{
			// Bring scrollbar to end
			ScrollHorizontallyBy(hScrollBar.Maximum - hScrollBar.Value);
			if (!Controls.Contains(addNewColumnTextBox))
			{
				Controls.Add(addNewColumnTextBox);
			}
			int x = LeftMargin + (ColumnWidth + ColumnHorizontalSpace) * mppFile.BoardColumns.Count + scrollOffsetX;
			int y = TopMargin;
			addNewColumnTextBox.Location = new Point(x, y);
			addNewColumnTextBox.Size = new Size(ColumnWidth, ColumnTitleHeight);
			addNewColumnTextBox.BorderStyle = BorderStyle.FixedSingle;
			addNewColumnTextBox.VisibleChanged -= AddNewColumnTextBox_VisibleChanged;
			addNewColumnTextBox.VisibleChanged += AddNewColumnTextBox_VisibleChanged;
			addNewColumnTextBox.LostFocus -= AddNewColumnTextBox_LostFocus;
			addNewColumnTextBox.LostFocus += AddNewColumnTextBox_LostFocus;
			addNewColumnTextBox.KeyDown -= HideTextBoxOnEnterPressed;
			addNewColumnTextBox.KeyDown += HideTextBoxOnEnterPressed;
			addNewColumnTextBox.Visible = true;
			Invalidate();
		}

		/// <summary>
		/// Enter hides the box, which commits its text through the box's VisibleChanged handler.
		/// Every other key only repaints.
		/// </summary>
		private void HideTextBoxOnEnterPressed(object sender, KeyEventArgs e)
		{
			if (!(sender is TextBox))
			{
				return;
			}
			TextBox control = (TextBox)sender;
			if (e.KeyData == Keys.Enter)
			{
				control.Visible = false;
			}
			Invalidate();
		}

		private void AddNewColumnTextBox_LostFocus(object sender, EventArgs e)
		{
			addNewColumnTextBox.Visible = false;
		}

		/// <summary>
		/// Showing the box clears its text. Hiding it commits any non-empty text as a new board
		/// column. Added triggers a re-bucket so the new empty column appears, and
		/// ColumnAlreadyExists shows a warning. In every case the text is cleared afterwards.
		/// </summary>
		private void AddNewColumnTextBox_VisibleChanged(object sender, EventArgs e)
		{
			if (addNewColumnTextBox.Visible)
			{
				addNewColumnTextBox.Text = "";
				addNewColumnTextBox.Focus();
			}
			else
			{
				if (!string.IsNullOrEmpty(addNewColumnTextBox.Text))
				{
					BoardColumns.AddBoardColumnResult addResult = mppFile.BoardColumns.Add(addNewColumnTextBox.Text);
					if (addResult == BoardColumns.AddBoardColumnResult.Added)
					{
						mustRefreshDrawOffsetsCache = true;
						RegenerateCache(true);
					}
					else if (addResult == BoardColumns.AddBoardColumnResult.ColumnAlreadyExists)
					{
						TalvaDor.HMessageBox.Show(
							Global.lang.FENVEVEXDictionary["kAgileTaskBoardColumnNameAlreadyExists"].ToString(),
							Global.ProductName,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
					}
				}
				addNewColumnTextBox.Text = "";
			}
		}

		/// <summary>
		/// All in-place editors are hidden because their fixed client positions would drift from
		/// the scrolled content.
		/// </summary>
		private void VScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			addNewTaskTextBox.Visible = false;
			addNewColumnTextBox.Visible = false;
			boardColumnNameTextBox.Visible = false;
			ScrollVerticallyBy(e.NewValue - e.OldValue);
		}

		private void HScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			addNewTaskTextBox.Visible = false;
			addNewColumnTextBox.Visible = false;
			boardColumnNameTextBox.Visible = false;
			ScrollHorizontallyBy(e.NewValue - e.OldValue);
		}

		/// <summary>
		/// Applies a relative scroll only when the result stays within range. There is no partial
		/// scroll: with Value 95, Maximum 100 and amount 10, the target 105 is rejected and nothing
		/// moves.
		/// </summary>
		private void ScrollVerticallyBy(int amount)
		{
			int newValue = vScrollBar.Value + amount;
			if (newValue < vScrollBar.Minimum || newValue > vScrollBar.Maximum)
			{
				return;
			}
			vScrollBar.Value = newValue;
			scrollOffsetY = -vScrollBar.Value;
			Invalidate();
		}

		/// <summary>
		/// For a horizontal wheel message the signed delta sits in the high word of WParam.
		/// Dividing it by 30 turns one 120-unit notch into a 4-pixel scroll. The value is also
		/// stored as the message result.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == 0x020E /* WM_MOUSEHWHEEL */)
			{
				m.Result = new IntPtr((short)((long)m.WParam >> 16) / 30);
				ScrollHorizontallyBy(m.Result.ToInt32());
			}
		}

		private void ScrollHorizontallyBy(int amount)
		{
			int newValue = hScrollBar.Value + amount;
			if (newValue < hScrollBar.Minimum || newValue > hScrollBar.Maximum)
			{
				return;
			}
			hScrollBar.Value = newValue;
			scrollOffsetX = -hScrollBar.Value;
			Invalidate();
		}

		/// <summary>
		/// While dragging, scrolls automatically whenever the pointer is inside a 70-pixel band at
		/// an edge, faster the deeper it goes. With Height 600, maxY is 530, and a pointer at 560
		/// scrolls down 30 pixels every 160 ms. A step that would overshoot snaps to the limit
		/// instead; that path sets Value directly, and OnPaint reads it back.
		/// </summary>
		private void ScrollTimer_Tick(object sender, EventArgs e)
		{
			if (movingTask)
			{
				int minY = HeaderHeight + 70;
				int maxY = Height - 70;
				// The top band starts below the header, at HeaderHeight + 70, which is 154 at
				// factor 1. Pointer positions outside the control vertically do not scroll.
				if (mousePosition.Y >= 0 && mousePosition.Y <= minY)
				{
					int val = minY - mousePosition.Y;
					if (vScrollBar.Value - val >= vScrollBar.Minimum)
					{
						ScrollVerticallyBy(-val);
					}
					else
					{
						vScrollBar.Value = 0;
					}
					Invalidate();
				}
				else if (mousePosition.Y <= Height && mousePosition.Y >= maxY)
				{
					int val = mousePosition.Y - maxY;
					if (vScrollBar.Value + val <= vScrollBar.Maximum)
					{
						ScrollVerticallyBy(val);
					}
					else
					{
						vScrollBar.Value = vScrollBar.Maximum;
					}
					Invalidate();
				}

				int minX = 70;
				int maxX = Width - 70;
				// There is no lower bound on X here, so dragging left past the control edge keeps
				// scrolling left.
				if (mousePosition.X <= minX)
				{
					int val = minX - mousePosition.X;
					if (hScrollBar.Value - val >= hScrollBar.Minimum)
					{
						ScrollHorizontallyBy(-val);
					}
					else
					{
						hScrollBar.Value = 0;
					}
					Invalidate();
				}
				else if (mousePosition.X >= maxX)
				{
					int val = mousePosition.X - maxX;
					if (hScrollBar.Value + val <= hScrollBar.Maximum)
					{
						ScrollHorizontallyBy(val);
					}
					else
					{
						hScrollBar.Value = hScrollBar.Maximum;
					}
					Invalidate();
				}
			}
		}

		private void SearchBox_TextChanged(object sender, EventArgs e)
		{
			PerformSearch(searchBox.Text);
		}

		/// <summary>
		/// An empty query points filteredTasksByColumn at allTasksByColumn itself. Other methods
		/// test for that shared reference to know no search is active. A non-empty query either
		/// allocates separate per-column lists or clears the existing ones, then refills them.
		/// </summary>
		private void PerformSearch(string query)
		{
			if (query.Length == 0)
			{
				filteredTasksByColumn = allTasksByColumn;
				ComputeTotalHeight();
				Invalidate();
				return;
			}
			if (ReferenceEquals(filteredTasksByColumn, allTasksByColumn))
			{
				filteredTasksByColumn = new Dictionary<int, List<ValdeTra.Mpp.Task>>();
				for (int i = 0; i < allTasksByColumn.Keys.Count; i++)
				{
					filteredTasksByColumn.Add(i, new List<ValdeTra.Mpp.Task>());
				}
			}
			else
			{
				for (int i = 0; i < filteredTasksByColumn.Keys.Count; i++)
				{
					filteredTasksByColumn[i].Clear();
				}
			}
			// A case-insensitive substring test on the task name, then on the resource names.
			// Columns are searched in parallel. Within one column the loop is sequential, so
			// filtered lists keep the sorted order of their source.
			query = query.ToLower();
			Parallel.ForEach(allTasksByColumn, (columnTasks, state) =>
			{
				for (int i = 0; i < columnTasks.Value.Count; i++)
				{
					ValdeTra.Mpp.Task task = columnTasks.Value[i];
					if (task.Name.ToLower().Contains(query))
					{
						lock (filteredTasksByColumn[columnTasks.Key])
						{
							filteredTasksByColumn[columnTasks.Key].Add(task);
						}
					}
					else if (task.ResourceNames.ToString().ToLower().Contains(query))
					{
						lock (filteredTasksByColumn[columnTasks.Key])
						{
							filteredTasksByColumn[columnTasks.Key].Add(task);
						}
					}
				}
			});
			ComputeTotalHeight();
			Invalidate();
		}

		/// <summary>
		/// Scrolls by the raw wheel delta in pixels, so one 120-unit notch moves 120 pixels. A step
		/// that would leave the range is dropped. scrollOffsetY is refreshed from the scrollbar in
		/// OnPaint.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			addNewTaskTextBox.Visible = false;
			int newValue = vScrollBar.Value - e.Delta;
			if (newValue >= vScrollBar.Minimum && newValue <= vScrollBar.Maximum)
			{
				vScrollBar.Value = newValue;
			}
			Invalidate();
		}

		/// <summary>
		/// Opens the same dialog as TaskInformation for the selected task, then rebuilds the
		/// columns, since the dialog may have changed any task data.
		/// </summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (e.Button == MouseButtons.Left && selectedTask != null)
			{
				if (selectedTask.Recurring == null || !(bool)selectedTask.Recurring || selectedTask.RecurringTask == null)
				{
					using (Velvario.GalraLix.Forms.TaskInfo taskInfo = new Velvario.GalraLix.Forms.TaskInfo(selectedTask))
					{
						taskInfo.ShowDialog();
					}
				}
				else
				{
					Velvario.GalraLix.Sources.Forms.RecurringTaskInformation recurringTaskInformation = new Velvario.GalraLix.Sources.Forms.RecurringTaskInformation(selectedTask, true);
					recurringTaskInformation.ShowDialog();
					recurringTaskInformation.Dispose();
				}
				RefreshScreen(true);
			}
		}

		/// <summary>
		/// Pressing the mouse closes every in-place editor, which commits their text through the
		/// VisibleChanged handlers. It also deactivates an empty search box and selects the card
		/// under the pointer. It records where the pointer grabbed the card so a drag keeps that
		/// offset.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			addNewTaskTextBox.Visible = false;
			addNewColumnTextBox.Visible = false;
			boardColumnNameTextBox.Visible = false;
			if (searchBox.Text.Length == 0)
			{
				searchBox.Activated = false;
			}
			mouseDownLocation = e.Location;
			mousePosition = e.Location;
			mouseDownOffsetY = scrollOffsetY;
			int relX = mouseDownLocation.X + -scrollOffsetX;
			int relY = mouseDownLocation.Y + -scrollOffsetY;
			int columnCount = isSprintPlanningBoard ? mppFile.Sprints.Count : mppFile.BoardColumns.Count;
			// The column comes from integer division of the content x by the column pitch, clamped
			// to valid columns. At factor 1 with relX 300: (300 - 54) / 240 = 1. With relX 30: -24
			// / 240 truncates to 0.
			int column = Clamp(0, columnCount - 1, (relX - LeftMargin) / (ColumnWidth + ColumnHorizontalSpace)) + 1;
			currentColumnIndex = column - 1;
			for (int i = 0; i < clickableElements.Count; i++)
			{
				ClickableElement clickableElement = clickableElements[i];
				// Only Task elements can be selected here. The add-task controls react on mouse up
				// instead.
				if (relX >= clickableElement.X &&
					relX <= clickableElement.X + clickableElement.Width &&
					relY >= clickableElement.Y &&
					relY <= clickableElement.Y + clickableElement.Height &&
					clickableElement.Type == ClickableElement.Types.Task)
				{
					selectedTask = clickableElement.Task;
					selectedTaskOffsetX = relX - clickableElement.X;
					selectedTaskOffsetY = relY - clickableElement.Y;
					movingTask = false;
					placeholderTask = null;
					Invalidate();
					return;
				}
			}
			selectedTask = null;
			selectedTaskOffsetX = 0;
			selectedTaskOffsetY = 0;
			Invalidate();
		}

		/// <summary>
		/// Ends a drag first. The move is committed only if the placeholder left its first computed
		/// position. The click is then resolved against the header hit areas and, failing that, the
		/// task-area hit areas.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			bool wasMovingTask = movingTask;
			addNewTaskTextBox.Visible = false;
			movingTask = false;
			if (placeholderTask != null && placeholderTask.Moved)
			{
				MoveTaskTo(selectedTask, placeholderTask.ColumnIndex, placeholderTask.RowIndex, placeholderTask.InitialColumnIndex);
			}
			placeholderTask = null;
			Invalidate();

			mousePosition = e.Location;
			// hScrollBar.Value equals -scrollOffsetX after a paint. The vertical offset is left
			// out for the header test because the header does not scroll vertically.
			int relX = mousePosition.X + hScrollBar.Value;
			int relY = mousePosition.Y;
			int columnCount = isSprintPlanningBoard ? mppFile.Sprints.Count : mppFile.BoardColumns.Count;
			int column = Clamp(0, columnCount - 1, (relX - LeftMargin) / (ColumnWidth + ColumnHorizontalSpace)) + 1;
			currentColumnIndex = column - 1;
			for (int i = 0; i < headerClickableElements.Count; i++)
			{
				ClickableElement clickableElement = headerClickableElements[i];
				if (relX >= clickableElement.X &&
					relX <= clickableElement.X + clickableElement.Width &&
					relY >= clickableElement.Y &&
					relY <= clickableElement.Y + clickableElement.Height)
				{
					switch (clickableElement.Type)
					{
						case ClickableElement.Types.AddNewColumn:
							if (Global.HPPMode && !wasMovingTask && e.Button == MouseButtons.Left)
							{
								OnAddNewColumnClicked();
							}
							break;
						case ClickableElement.Types.BoardColumnTitle:
							if (Global.HPPMode && !wasMovingTask && e.Button == MouseButtons.Right)
							{
								SetupBoardColumnTitleContextMenu();
								contextMenu.Show(this, mousePosition);
							}
							break;
						case ClickableElement.Types.SprintTitle:
							if (Global.HPPMode && !wasMovingTask && e.Button == MouseButtons.Right)
							{
								SetupSprintTitleContextMenu();
								contextMenu.Show(this, mousePosition);
							}
							break;
					}
					// A click inside any header element ends handling, even when its type and
					// button trigger no action.
					return;
				}
			}
			// Task-area hit areas are stored in scrolled content coordinates, so the vertical
			// offset is applied only now.
			relY += -scrollOffsetY;
			for (int i = 0; i < clickableElements.Count; i++)
			{
				ClickableElement clickableElement = clickableElements[i];
				if (relX >= clickableElement.X &&
					relX <= clickableElement.X + clickableElement.Width &&
					relY >= clickableElement.Y &&
					relY <= clickableElement.Y + clickableElement.Height)
				{
					switch (clickableElement.Type)
					{
						case ClickableElement.Types.AddNewTaskClose:
							if (!wasMovingTask)
							{
								OnAddNewTaskBoxClose();
							}
							break;
						case ClickableElement.Types.AddNewTask:
							if (Global.HPPMode && !wasMovingTask)
							{
								OnAddNewTaskClicked();
							}
							break;
						case ClickableElement.Types.AddNewTaskAdd:
							if (Global.HPPMode && !wasMovingTask)
							{
								OnAddNewTaskAddClicked();
							}
							break;
						case ClickableElement.Types.AddNewTaskTextBoxPlaceholder:
							if (Global.HPPMode && !wasMovingTask)
							{
								addNewTaskTextBox.Visible = true;
								addNewTaskTextBox.Focus();
							}
							break;
						case ClickableElement.Types.AddNewColumn:
							if (Global.HPPMode && !wasMovingTask && e.Button == MouseButtons.Left)
							{
								OnAddNewColumnClicked();
							}
							break;
						case ClickableElement.Types.BoardColumnTitle:
							if (Global.HPPMode && !wasMovingTask && e.Button == MouseButtons.Right)
							{
								SetupBoardColumnTitleContextMenu();
								contextMenu.Show(this, mousePosition);
							}
							break;
						case ClickableElement.Types.SprintTitle:
							if (Global.HPPMode && !wasMovingTask && e.Button == MouseButtons.Right)
							{
								SetupSprintTitleContextMenu();
								contextMenu.Show(this, mousePosition);
							}
							break;
						// Right-click shows the task menu. It depends on OnMouseDown having
						// selected the card under the pointer, which it does for any button.
						case ClickableElement.Types.Task:
							if (Global.HPPMode && !wasMovingTask && e.Button == MouseButtons.Right && selectedTask != null)
							{
								SetupTaskContextMenu();
								contextMenu.Show(this, mousePosition);
							}
							break;
					}
					return;
				}
			}
		}

		/// <summary>
		/// With a selected task and the left or right button held, any movement starts a drag;
		/// there is no distance threshold. The placeholder's drop position is recomputed from the
		/// pointer on every move. The cursor shows an I-beam over the add-task text field area.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			mousePosition = e.Location;
			int relX = mousePosition.X + -scrollOffsetX;
			int relY = mousePosition.Y + -scrollOffsetY;
			int columnCount = isSprintPlanningBoard ? mppFile.Sprints.Count : mppFile.BoardColumns.Count;
			int column = Clamp(0, columnCount - 1, (relX - LeftMargin) / (ColumnWidth + ColumnHorizontalSpace)) + 1;
			currentColumnIndex = column - 1;

			if (Global.HPPMode && selectedTask != null)
			{
				if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
				{
					Cursor = Cursors.Default;
					movingTask = true;
					if (placeholderTask == null)
					{
						// The placeholder uses the dragged card's cached height. If the card was
						// never measured, it falls back to 50 scaled pixels.
						if (cachedTaskDrawOffsets.TryGetValue(selectedTask.UniqueID, out TaskDataDrawOffsets taskDataDrawOffsets))
						{
							placeholderTask = new PlaceholderTask()
							{
								Height = taskDataDrawOffsets.TaskHeight
							};
						}
						else
						{
							placeholderTask = new PlaceholderTask()
							{
								Height = (int)Math.Ceiling(50f * Global.app.ScalingFactor)
							};
						}
					}

					int nextClosestTarget = 0;
					ValdeTra.Mpp.Task closestTargetTask = null;

					// The header, the left margin and the gaps between columns are not drop zones.
					// There the placeholder keeps its previous position. At factor 1 the first gap
					// spans 54 + 212 = 266 to 294.
					if (relY <= HeaderHeight)
					{
						Invalidate();
						return;
					}
					else if (Between(relX, 0, LeftMargin))
					{
						Invalidate();
						return;
					}
					else
					{
						for (int i = 0; i < columnCount; i++)
						{
							int x = LeftMargin + ((i + 1) * ColumnWidth) + (i * ColumnHorizontalSpace);
							if (Between(relX, x, x + ColumnHorizontalSpace))
							{
								Invalidate();
								return;
							}
						}
					}

					// Finds, among the task cards in the pointer's column, the lowest one whose
					// vertical middle is above the pointer. The placeholder goes right after that
					// card, or at row 0 when there is none.
					for (int i = 0; i < clickableElements.Count; i++)
					{
						ClickableElement clickableElement = clickableElements[i];
						if (clickableElement.Type == ClickableElement.Types.Task)
						{
							if (relX >= clickableElement.X && relX <= clickableElement.X + clickableElement.Width)
							{
								int middleTaskY = clickableElement.Y + (clickableElement.Height / 2);
								if (middleTaskY < relY)
								{
									if (nextClosestTarget <= middleTaskY)
									{
										nextClosestTarget = middleTaskY;
										closestTargetTask = clickableElement.Task;
									}
								}
							}
						}
					}

					// PlaceholderTask stores the first column and row assigned as its initial
					// position. Later moves are compared against that position.
					placeholderTask.ColumnIndex = column - 1;
					if (closestTargetTask == null)
					{
						placeholderTask.RowIndex = 0;
					}
					else
					{
						// GetTaskRow returns -1 for a card missing from the filtered list, which
						// puts the placeholder at row 0.
						placeholderTask.RowIndex = GetTaskRow(closestTargetTask, placeholderTask.ColumnIndex) + 1;
					}
					// A placeholder outside its first column adds height there, so the scroll
					// range is recomputed.
					if (placeholderTask.InitialColumnIndex != placeholderTask.ColumnIndex)
					{
						ComputeTotalHeight();
					}
					Invalidate();
				}
			}

			for (int i = 0; i < clickableElements.Count; i++)
			{
				ClickableElement clickableElement = clickableElements[i];
				if (relX >= clickableElement.X &&
					relX <= clickableElement.X + clickableElement.Width &&
					relY >= clickableElement.Y &&
					relY <= clickableElement.Y + clickableElement.Height)
				{
					if (clickableElement.Type == ClickableElement.Types.AddNewTaskTextBoxPlaceholder)
					{
						Cursor = Cursors.IBeam;
						return;
					}
					else
					{
						Cursor = Cursors.Default;
					}
				}
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clears all measured heights. When newItems is true it also re-buckets tasks from
		/// allViewTasks.
		/// </summary>
		private void RegenerateCache(bool newItems = false)
		{
			cachedTaskNameHeight.Clear();
			cachedResourceNamesHeight.Clear();
			cachedTaskDrawOffsets.Clear();
			if (newItems)
			{
				PrefetchTasks();
			}
		}

		/// <summary>
		/// Drops null tasks, summary tasks and tasks that are not agile. Each column then takes the
		/// tasks whose Sprint or BoardStatus is that column object. Taken tasks leave the pool, so
		/// a task lands in at most one column, and tasks matching no column are not shown. Keys are
		/// column positions 0 to n - 1.
		/// </summary>
		private void PrefetchTasks()
		{
			allTasksByColumn.Clear();
			List<ValdeTra.Mpp.Task> tasks = new List<ValdeTra.Mpp.Task>(allViewTasks);
			tasks.RemoveAll((task) =>
			{
				return task.IsNull || task.Summary.Bool || !task.Agile.Bool;
			});
			if (isSprintPlanningBoard)
			{
				for (int i = 0; i < mppFile.Sprints.Count; i++)
				{
					Sprint sprint = mppFile.Sprints[i];
					List<ValdeTra.Mpp.Task> tasksByColumn = new List<ValdeTra.Mpp.Task>();
					allTasksByColumn[i] = tasksByColumn;
					for (int l = 0; l < tasks.Count; l++)
					{
						ValdeTra.Mpp.Task task = tasks[l];
						if (task.Sprint == sprint)
						{
							tasksByColumn.Add(task);
						}
					}
					tasks.RemoveAll((t) =>
					{
						return tasksByColumn.Contains(t);
					});
					// Each column is sorted, and then the ordering-id helper checks its ids with
					// CheckForBalance.
					tasksByColumn.Sort(taskBoardComparer);
					orderingIdHelper.CheckForBalance(tasksByColumn);
				}
			}
			else
			{
				for (int i = 0; i < mppFile.BoardColumns.Count; i++)
				{
					BoardColumn column = mppFile.BoardColumns[i];
					List<ValdeTra.Mpp.Task> tasksByColumn = new List<ValdeTra.Mpp.Task>();
					allTasksByColumn[i] = tasksByColumn;
					for (int l = 0; l < tasks.Count; l++)
					{
						ValdeTra.Mpp.Task task = tasks[l];
						if (task.BoardStatus == column)
						{
							tasksByColumn.Add(task);
						}
					}
					tasks.RemoveAll((t) =>
					{
						return tasksByColumn.Contains(t);
					});
					tasksByColumn.Sort(taskBoardComparer);
					orderingIdHelper.CheckForBalance(tasksByColumn);
				}
			}
			// The filtered view is reset to the fresh lists and rebuilt if a search is active,
			// because the old filtered lists hold tasks from the previous bucketing.
			filteredTasksByColumn = allTasksByColumn;
			SortTasks();
			if (searchBox.Activated)
			{
				PerformSearch(searchBox.Text);
			}
			mustRefreshDrawOffsetsCache = true;
		}

		/// <summary>
		/// Measures the name wrapped to TaskNameWidth and rounds the height up. Heights are cached
		/// per UniqueID until RegenerateCache or CacheTaskDrawOffsets clears them.
		/// </summary>
		private int CachedTaskNameHeight(Graphics graphics, ValdeTra.Mpp.Task task)
		{
			if (!cachedTaskNameHeight.TryGetValue(task.UniqueID, out int height))
			{
				height = (int)Math.Ceiling(graphics.MeasureString(task.Name, TaskNameFont, TaskNameWidth).Height);
				cachedTaskNameHeight.Add(task.UniqueID, height);
			}
			return height;
		}

		private int CachedResourceNamesHeight(Graphics graphics, ValdeTra.Mpp.Task task)
		{
			if (!cachedResourceNamesHeight.TryGetValue(task.UniqueID, out int height))
			{
				height = (int)Math.Ceiling(graphics.MeasureString(task.ResourceNames.ToString(), TaskResourceNamesFont, TaskResourceNamesWidth).Height);
				cachedResourceNamesHeight.Add(task.UniqueID, height);
			}
			return height;
		}

		private TaskDataDrawOffsets GetCachedTaskDrawOffsets(Graphics graphics, ValdeTra.Mpp.Task task)
		{
			if (!cachedTaskDrawOffsets.TryGetValue(task.UniqueID, out TaskDataDrawOffsets drawOffsets))
			{
				drawOffsets = GetTaskDataDrawOffsets(graphics, task);
				cachedTaskDrawOffsets.Add(task.UniqueID, drawOffsets);
			}
			return drawOffsets;
		}

		/// <summary>
		/// Measures every task in allTasksByColumn, not only the filtered ones, so changing the
		/// search never needs a new measurement. Then it updates both scroll ranges.
		/// </summary>
		private void CacheTaskDrawOffsets(Graphics graphics)
		{
			cachedTaskNameHeight.Clear();
			cachedResourceNamesHeight.Clear();
			cachedTaskDrawOffsets.Clear();
			for (int i = 0; i < allTasksByColumn.Count; i++)
			{
				List<ValdeTra.Mpp.Task> tasksByColumn = allTasksByColumn[i];
				for (int j = 0; j < tasksByColumn.Count; j++)
				{
					ValdeTra.Mpp.Task task = tasksByColumn[j];
					TaskDataDrawOffsets taskDataDrawOffsets = GetTaskDataDrawOffsets(graphics, task);
					cachedTaskDrawOffsets.Add(task.UniqueID, taskDataDrawOffsets);
				}
			}
			ComputeTotalHeight();
			ComputeTotalWidth();
		}

		/// <summary>
		/// Worked example at factor 1 with a name 15 pixels high: 15 + 14 + 15 = 44. With resource
		/// names 11 pixels high: 44 + 11 + 12 + 13 + 1 = 81, where the 1 is the separator line.
		/// </summary>
		private TaskDataDrawOffsets GetTaskDataDrawOffsets(Graphics graphics, ValdeTra.Mpp.Task task)
		{
			TaskDataDrawOffsets taskDataDrawOffsets = new TaskDataDrawOffsets();
			bool drawingMovedTask = selectedTask == task && movingTask;
			bool showResources = task.ResourceNames.Count() > 0;
			taskDataDrawOffsets.TaskNameHeight = CachedTaskNameHeight(graphics, task);
			taskDataDrawOffsets.ResourceNamesHeight = 0;
			taskDataDrawOffsets.TaskHeight = taskDataDrawOffsets.TaskNameHeight + TaskNameTopMargin + TaskNameBottomMargin;
			if (showResources)
			{
				taskDataDrawOffsets.ResourceNamesHeight = CachedResourceNamesHeight(graphics, task);
				taskDataDrawOffsets.TaskHeight += taskDataDrawOffsets.ResourceNamesHeight + TaskResourceNamesTopMargin + TaskResourceNamesBottomMargin + 1;
			}
			return taskDataDrawOffsets;
		}

		/// <summary>
		/// Turns a drop row in the filtered list into neighbours in the full column list, so
		/// ordering ids also stay in order for tasks hidden by the search. Example: full list A B C
		/// D, filtered B D, drop at row 1 gives below D and above C. A drop at row 0 or into an
		/// empty list takes the first task of the full list as the task below.
		/// </summary>
		private void GetAboveBelowTasks(ValdeTra.Mpp.Task task, int dstColumnIndex, int dstRowIndex, out ValdeTra.Mpp.Task aboveTask, out ValdeTra.Mpp.Task belowTask)
		{
			aboveTask = null;
			belowTask = null;
			List<ValdeTra.Mpp.Task> tasksByColumn = allTasksByColumn[dstColumnIndex];
			List<ValdeTra.Mpp.Task> currentTasks = filteredTasksByColumn[dstColumnIndex];
			if (currentTasks.Count == 0 || dstRowIndex == 0)
			{
				if (tasksByColumn.Count > 0)
				{
					belowTask = tasksByColumn.First();
				}
				return;
			}
			else if (dstRowIndex == currentTasks.Count)
			{
				aboveTask = currentTasks.Last();
				for (int i = 0; i < tasksByColumn.Count; i++)
				{
					if (tasksByColumn.ElementAt(i) == aboveTask)
					{
						if (i >= tasksByColumn.Count - 1)
						{
							break;
						}
						belowTask = tasksByColumn[i + 1];
						return;
					}
				}
				return;
			}
			belowTask = filteredTasksByColumn[dstColumnIndex][dstRowIndex];
			for (int i = 0; i < tasksByColumn.Count; i++)
			{
				if (tasksByColumn.ElementAt(i) == belowTask)
				{
					if (i > 0)
					{
						aboveTask = tasksByColumn.ElementAt(i - 1);
					}
					return;
				}
			}
		}

		/// <summary>
		/// The undo action is registered before the protection checks. The new ordering id comes
		/// from the neighbours: none means the column's first task, both means between them, one
		/// side means first or last. A column change also reassigns Sprint or BoardStatus and moves
		/// the task between the cached lists.
		/// </summary>
		private void MoveTaskTo(ValdeTra.Mpp.Task task, int dstColumnIndex, int dstRowIndex, int initialColumnIndex)
		{
			mppFile.undoManager.RegisterAction(isSprintPlanningBoard ? ValdeTra.Mpp.UndoRedo.ActionType.TaskBoardMoveTaskBetweenSprints : ValdeTra.Mpp.UndoRedo.ActionType.TaskBoardMoveTaskBetweenColumns, task);
			if (Global.app.ShowProjectIsProtectedWarning())
			{
				return;
			}
			if (ShowCannotEditSubproject())
			{
				return;
			}
			bool sortingNeeded = true;
			ValdeTra.Mpp.Task aboveTask, belowTask;
			GetAboveBelowTasks(task, dstColumnIndex, dstRowIndex, out aboveTask, out belowTask);
			if (aboveTask == null && belowTask == null)
			{
				orderingIdHelper.SetFirstTask(task);
				sortingNeeded = false;
			}
			else if (aboveTask != null && belowTask != null)
			{
				orderingIdHelper.MoveTaskBetween(task, aboveTask, belowTask);
			}
			else if (aboveTask == null && belowTask != null)
			{
				orderingIdHelper.MoveTaskFirst(task, belowTask);
			}
			else if (aboveTask != null && belowTask == null)
			{
				orderingIdHelper.MoveTaskLast(task, aboveTask);
			}
			if (dstColumnIndex != initialColumnIndex)
			{
				if (isSprintPlanningBoard)
				{
					task.Sprint = mppFile.Sprints[dstColumnIndex];
				}
				else
				{
					task.BoardStatus = mppFile.BoardColumns[dstColumnIndex];
				}
				MoveTask(task, initialColumnIndex, dstColumnIndex);
			}
			if (sortingNeeded)
			{
				SortTasks();
			}
			// The balance check gets a copy of the destination list rather than the cached list
			// itself.
			orderingIdHelper.CheckForBalance(new List<ValdeTra.Mpp.Task>(allTasksByColumn[dstColumnIndex]));
			Invalidate();
		}

		/// <summary>
		/// Keeps the cached lists in step with a column change without re-bucketing. On the status
		/// board, a destination column with a percent complete writes that value followed by "%"
		/// into the task's field 32. The filtered lists are updated separately only while a search
		/// is active.
		/// </summary>
		private void MoveTask(ValdeTra.Mpp.Task task, int srcColumnIndex, int dstColumnIndex)
		{
			List<ValdeTra.Mpp.Task> srcTasks = allTasksByColumn[srcColumnIndex];
			List<ValdeTra.Mpp.Task> dstTasks = allTasksByColumn[dstColumnIndex];
			srcTasks.Remove(task);
			dstTasks.Add(task);
			if (!isSprintPlanningBoard && task.BoardStatus.PercentComplete.HasValue)
			{
				task.SetField(32, task.BoardStatus.PercentComplete.ToString() + "%");
			}
			dstTasks.Sort(taskBoardComparer);

			if (!ReferenceEquals(filteredTasksByColumn, allTasksByColumn))
			{
				filteredTasksByColumn[srcColumnIndex].Remove(task);
				List<ValdeTra.Mpp.Task> dstTasksFiltered = filteredTasksByColumn[dstColumnIndex];
				dstTasksFiltered.Add(task);
				dstTasksFiltered.Sort(taskBoardComparer);
			}
		}

		/// <summary>
		/// Below 200 view tasks the columns are sorted one after another. Above that, they are
		/// sorted in parallel, one column per iteration, so no list is touched by two threads.
		/// </summary>
		private void SortTasks()
		{
			bool sortFilteredTasks = !ReferenceEquals(filteredTasksByColumn, allTasksByColumn);
			if (allViewTasks.Length < 200)
			{
				for (int i = 0; i < allTasksByColumn.Count; i++)
				{
					allTasksByColumn[i].Sort(taskBoardComparer);
					if (sortFilteredTasks)
					{
						filteredTasksByColumn[i].Sort(taskBoardComparer);
					}
				}
				return;
			}
			Parallel.ForEach(allTasksByColumn, (columnTasks) =>
			{
				columnTasks.Value.Sort(taskBoardComparer);
			});
			if (sortFilteredTasks)
			{
				Parallel.ForEach(filteredTasksByColumn, (columnTasks) =>
				{
					columnTasks.Value.Sort(taskBoardComparer);
				});
			}
		}

		/// <summary>
		/// Finds the position of a task in the filtered list of a column by reference, or returns
		/// -1.
		/// </summary>
		private int GetTaskRow(ValdeTra.Mpp.Task task, int column)
		{
			List<ValdeTra.Mpp.Task> tasks = filteredTasksByColumn[column];
			for (int i = 0; i < tasks.Count; i++)
			{
				if (tasks[i] == task)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Sums the card heights and vertical spacing of each filtered column, adds the add-task
		/// rows to column 0 and the placeholder gap to the drag column, then sizes the vertical
		/// scrollbar from the tallest column. A task with no cached offsets forces the maximum to
		/// at least Height. With a tallest column of 900 and Height 600, Maximum is 300.
		/// </summary>
		private void ComputeTotalHeight()
		{
			maximumColumnHeight = 0;
			for (int i = 0; i < filteredTasksByColumn.Count; i++)
			{
				List<ValdeTra.Mpp.Task> tasks = filteredTasksByColumn[i];
				int currentColumnHeight = HeaderHeight + TopMargin;
				for (int j = 0; j < tasks.Count; j++)
				{
					ValdeTra.Mpp.Task task = tasks[j];
					if (!cachedTaskDrawOffsets.ContainsKey(task.UniqueID))
					{
						maximumColumnHeight = Height;
						continue;
					}
					TaskDataDrawOffsets taskDataDrawOffsets = cachedTaskDrawOffsets[task.UniqueID];
					currentColumnHeight += taskDataDrawOffsets.TaskHeight + ColumnVerticalSpace;
				}
				if (i == 0)
				{
					currentColumnHeight += AddNewTaskHeight + ColumnVerticalSpace;
					if (showAddNewTaskBox)
					{
						currentColumnHeight += AddNewTaskBoxHeight + ColumnVerticalSpace;
					}
				}
				if (placeholderTask != null && movingTask && placeholderTask.ColumnIndex == i)
				{
					currentColumnHeight += placeholderTask.Height + ColumnVerticalSpace;
				}
				if (currentColumnHeight > maximumColumnHeight)
				{
					maximumColumnHeight = currentColumnHeight;
				}
			}
			vScrollBar.Maximum = Math.Max(0, maximumColumnHeight - Height);
			// A value past the new maximum resets the view to the top rather than to the bottom.
			if (vScrollBar.Value > vScrollBar.Maximum)
			{
				vScrollBar.Value = 0;
				scrollOffsetY = 0;
			}
			if (maximumColumnHeight <= Height)
			{
				vScrollBar.Hide();
			}
			else
			{
				vScrollBar.Show();
			}
			if (vScrollBar.Value < vScrollBar.Minimum)
			{
				vScrollBar.Value = vScrollBar.Minimum;
			}
			if (vScrollBar.Value > vScrollBar.Maximum)
			{
				vScrollBar.Value = vScrollBar.Maximum;
			}
		}

		/// <summary>
		/// The status board counts one extra slot for the "add new column" label. At factor 1 with
		/// 4 columns: 54 + 5 × 240 + 54 + 16 = 1324, and with Width 1000 the horizontal Maximum is
		/// 324.
		/// </summary>
		private void ComputeTotalWidth()
		{
			int columnCount = isSprintPlanningBoard ? mppFile.Sprints.Count : mppFile.BoardColumns.Count + 1;
			totalWidth = LeftMargin +
				(columnCount * (ColumnWidth + ColumnHorizontalSpace)) +
				LeftMargin +
				16;
			hScrollBar.Maximum = Math.Max(0, totalWidth - Width);
			if (totalWidth <= Width)
			{
				hScrollBar.Hide();
			}
			else
			{
				hScrollBar.Show();
			}
			if (hScrollBar.Value < hScrollBar.Minimum)
			{
				hScrollBar.Value = hScrollBar.Minimum;
			}
			if (hScrollBar.Value > hScrollBar.Maximum)
			{
				hScrollBar.Value = hScrollBar.Maximum;
			}
		}

		/// <summary>
		/// Note the argument order: the bounds come first and the value last.
		/// </summary>
		private static int Clamp(int min, int max, int value)
		{
			if (value < min)
			{
				return min;
			}
			if (value > max)
			{
				return max;
			}
			return value;
		}

		/// <summary>
		/// Both bounds are inclusive.
		/// </summary>
		private static bool Between(int value, int min, int max)
		{
			return value >= min && value <= max;
		}

		/// <summary>
		/// Returns true, after showing an alert, when the selected task belongs to a subproject.
		/// Edit commands stop on true.
		/// </summary>
		public override bool ShowCannotEditSubproject()
		{
			if (selectedTask != null && selectedTask.IsSubprojectTask)
			{
				src.Forms.CannotEditSubprojectAlert showDialog = new src.Forms.CannotEditSubprojectAlert(selectedTask);
				showDialog.ShowDialog();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Always reads the application's current file, so the board follows whichever file is
		/// open.
		/// </summary>
		private ValdeTra.Mpp.MPPFile mppFile {
			get {
				return Global.app.mFile;
			}
		}

		private readonly Color BackgroundColor = Color.FromArgb(255, 230, 230, 230);
			
		private readonly Color AddNewTaskPlusBackgroundColor = Color.FromArgb(255, 37, 99, 35);
		private readonly Color OutlineColor = Color.FromArgb(255, 37, 99, 35);

		private readonly Brush ColumnTitleBrush = new SolidBrush(Color.FromArgb(255, 68, 68, 68));
		private readonly Brush AddNewColumnTitleBrush = new SolidBrush(Color.FromArgb(255, 49, 117, 40));
		private readonly Brush TaskResourceSeparatorBrush = new SolidBrush(Color.FromArgb(255, 210, 210, 210));
		/// <summary>
		/// The Moving brushes use alpha 120, so a dragged card is drawn semi-transparent.
		/// </summary>
		private readonly Brush MovingTaskResourceSeparatorBrush = new SolidBrush(Color.FromArgb(120, 210, 210, 210));
		private readonly Brush TaskNameBrush = new SolidBrush(Color.FromArgb(255, 68, 68, 68));
		private readonly Brush MovingTaskNameBrush = new SolidBrush(Color.FromArgb(120, 68, 68, 68));
		private readonly Brush TaskBackgroundBrush = Brushes.White;
		private readonly Brush MovingTaskBackgroundBrush = new SolidBrush(Color.FromArgb(120, 255, 255, 255));
		private readonly Brush TaskPlaceholderBrush = new SolidBrush(Color.FromArgb(255, 105, 105, 105));
		
		private readonly Font ColumnTitleFont = new Font("Arial", 11, FontStyle.Bold);
		private readonly Font TaskNameFont = new Font("Arial", 9, FontStyle.Regular);
		private readonly Font TaskResourceNamesFont = new Font("Arial", 7, FontStyle.Regular);

		private readonly StringFormat ColumnTitleStringFormat = new StringFormat();
		
		/// <summary>
		/// Tasks per column position, sorted by TaskBoardComparer. Rebuilt by PrefetchTasks and
		/// updated in place by MoveTask.
		/// </summary>
		private readonly Dictionary<int, List<ValdeTra.Mpp.Task>> allTasksByColumn = new Dictionary<int, List<ValdeTra.Mpp.Task>>();
		/// <summary>
		/// Measurement caches keyed by task UniqueID, valid only until the next RegenerateCache or
		/// CacheTaskDrawOffsets.
		/// </summary>
		private readonly Dictionary<int, int> cachedTaskNameHeight = new Dictionary<int, int>();
		private readonly Dictionary<int, int> cachedResourceNamesHeight = new Dictionary<int, int>();
		private readonly Dictionary<int, TaskDataDrawOffsets> cachedTaskDrawOffsets = new Dictionary<int, TaskDataDrawOffsets>();
		
		/// <summary>
		/// Hit areas from the last paint: header elements in horizontally scrolled coordinates, and
		/// task-area elements in fully scrolled content coordinates.
		/// </summary>
		private readonly List<ClickableElement> headerClickableElements = new List<ClickableElement>();
		private readonly List<ClickableElement> clickableElements = new List<ClickableElement>();

		private readonly Image ResourceNamesIcon;
		private readonly Image TaskCompletedIcon;
		private readonly Image CloseImage = Properties.Resources.task_board_close_icon;
		private readonly Pen TaskOutlinePen;

		private readonly TextBox addNewTaskTextBox = new TextBox();
		private readonly TextBox addNewColumnTextBox = new TextBox();
		private readonly TextBox boardColumnNameTextBox = new TextBox();

		private readonly ContextMenu contextMenu = new ContextMenu();
		private readonly MenuItem renameBoardColumnMenuItem = new MenuItem();
		private readonly MenuItem deleteBoardColumnMenuItem = new MenuItem();
		private readonly MenuItem moveLeftBoardColumnMenuItem = new MenuItem();
		private readonly MenuItem moveRightBoardColumnMenuItem = new MenuItem();
		private readonly MenuItem manageSprintsMenuItem = new MenuItem();
		private readonly MenuItem deleteTaskMenuItem = new MenuItem();
		private readonly MenuItem taskInformationMenuItem = new MenuItem();
		private readonly MenuItem assignMenuItem = new MenuItem();
		private readonly MenuItem markTaskCompletedMenuItem = new MenuItem();
		private readonly MenuItem separatorMenuItem = new MenuItem();

		/// <summary>
		/// Starts as an empty array so SortTasks can read its length before the first Fill.
		/// </summary>
		private ValdeTra.Mpp.Task[] allViewTasks = new ValdeTra.Mpp.Task[0];

		private int TopMargin;
		private int LeftMargin;
		private int ColumnWidth;
		private int ColumnHorizontalSpace;
		private int ColumnVerticalSpace;
		private int ColumnTitleWidth;
		private int ColumnTitleHeight;
		private int ColumnTitleBottomPadding;
		private int HeaderHeight;
		private int AddNewTaskPlusWidth;
		private int AddNewTaskTextWidth;
		private int AddNewTaskHeight;
		private int AddNewTaskBoxHeight;
		private int TaskNameWidth;
		private int TaskNameTopMargin;
		private int TaskNameBottomMargin;
		private int TaskNameLeftMargin;
		private int TaskResourceSeparatorWidth;
		private int TaskResourceSeparatorLeftMargin;
		private int TaskResourceNamesWidth;
		private int TaskResourceNamesTopMargin;
		private int TaskResourceNamesBottomMargin;
		private int TaskResourceNamesLeftMargin;
		private int ResourceNamesIconLeftMargin;
		private int ResourceNamesIconSize;

		private int maximumColumnHeight;
		private int totalWidth;

		private int scrollOffsetX;
		private int scrollOffsetY;
		private Point mousePosition;
		private Point mouseDownLocation;
		private int mouseDownOffsetY;
		/// <summary>
		/// Vertical cursor shared by OnPaint, DrawNewTask and DrawTask during one paint.
		/// </summary>
		private int currentTaskY;
		/// <summary>
		/// Column being renamed, or -1 when no rename is in progress.
		/// </summary>
		private int activeColumnIndex = -1;
		private int currentColumnIndex = -1;
		private bool mustRefreshDrawOffsetsCache;

		/// <summary>
		/// Either the same instance as allTasksByColumn, when no search is active, or separate
		/// lists holding only the matching tasks.
		/// </summary>
		private Dictionary<int, List<ValdeTra.Mpp.Task>> filteredTasksByColumn;

		private readonly VScrollBarAdv vScrollBar;
		private readonly HScrollBarAdv hScrollBar;
		private readonly SearchBox searchBox;
		private readonly Timer scrollTimer;
		private Rectangle headerClipRectangle;

		private ValdeTra.Mpp.Task selectedTask;
		private int selectedTaskOffsetX;
		private int selectedTaskOffsetY;

		private bool showAddNewTaskBox;
		private bool movingTask;
		private PlaceholderTask placeholderTask;

		private TaskBoardComparer taskBoardComparer;
		private OrderingId orderingIdHelper;
		private MenuImage NiceMenuImage;

		private bool isSprintPlanningBoard;

		/// <summary>
		/// A rectangle recorded during painting with the kind of element drawn there. Task is set
		/// only for task cards.
		/// </summary>
		private class ClickableElement
		{
			public enum Types
			{
				AddNewTask,
				AddNewTaskTextBoxPlaceholder,
				AddNewTaskClose,
				AddNewTaskAdd,
				AddNewColumn,
				Search,
				Task,
				BoardColumnTitle,
				SprintTitle
			}
			public Types Type;
			public int X;
			public int Y;
			public int Width;
			public int Height;
			public ValdeTra.Mpp.Task Task;
		}

		/// <summary>
		/// Orders tasks by the ordering id of the current board kind. Ties are broken by start
		/// date, then by UniqueID. The date is ScheduledStart unless either task lacks it, in which
		/// case both use Start. The UniqueID step makes the order total, so List.Sort gives the
		/// same result each time.
		/// </summary>
		private class TaskBoardComparer : IComparer<ValdeTra.Mpp.Task>
		{
			public TaskBoardComparer(bool sprints)
			{
				this.sprints = sprints;
			}

			public int Compare(ValdeTra.Mpp.Task t1, ValdeTra.Mpp.Task t2)
			{
				int result = 0;
				if (sprints)
				{
					result = t1.SprintColumnOrderingId.CompareTo(t2.SprintColumnOrderingId);
				}
				else
				{
					result = t1.BoardStatusColumnOrderingId.CompareTo(t2.BoardStatusColumnOrderingId);
				}
				if (result == 0)
				{
					if (t1.ScheduledStart == null || t2.ScheduledStart == null) // unscheduled
					{
						result = t1.Start.Date.CompareTo(t2.Start.Date);
					}
					else
					{
						result = t1.ScheduledStart.Date.CompareTo(t2.ScheduledStart.Date);
					}
					if (result == 0)
					{
						return t1.UniqueID.CompareTo(t2.UniqueID);
					}
				}
				return result;
			}

			private readonly bool sprints;
		}

		/// <summary>
		/// Drop target shown during a drag. The first ColumnIndex and RowIndex assigned become the
		/// initial position. Moved compares against that position, so returning to it makes the
		/// drop a no-op. Example: first computed (1, 2), then (1, 3) gives Moved true, and back to
		/// (1, 2) gives false.
		/// </summary>
		private class PlaceholderTask
		{
			public int Height;
			public int InitialColumnIndex = -1;
			public int InitialRowIndex = -1;
			public int ColumnIndex
			{
				get
				{
					return columnIndex;
				}
				set
				{
					if (InitialColumnIndex == -1)
					{
						InitialColumnIndex = value;
					}
					columnIndex = value;
				}
			}
			public int RowIndex
			{
				get
				{
					return rowIndex;
				}
				set
				{
					if (InitialRowIndex == -1)
					{
						InitialRowIndex = value;
					}
					rowIndex = value;
				}
			}
			public bool Moved
			{
				get
				{
					return ColumnIndex != InitialColumnIndex || RowIndex != InitialRowIndex;
				}
			}
			private int columnIndex;
			private int rowIndex;
		}

		/// <summary>
		/// Measured heights of one card. Copies of this struct are cached per task and passed by
		/// ref to DrawTask.
		/// </summary>
		private struct TaskDataDrawOffsets
		{
			public int TaskHeight;
			public int TaskNameHeight;
			public int ResourceNamesHeight;
		}
	}
}
