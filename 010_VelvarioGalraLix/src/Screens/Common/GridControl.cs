/*
 * A partial WinForms user control that shows task or resource rows as a grid of cells. This part
 * tracks which cell has focus, shows the hover tooltip, maps the scroll position to a row, and
 * manages a small placeholder button drawn in the focused cell's bottom-right corner. Setting
 * FocusedCell clears the old cell's flags, may report the focus to the collaboration manager, and
 * rebuilds the placeholder when the grid is editable. The placeholder is either a drop button or
 * an up/down pair, chosen by the column's field type. Its handlers open the edit control and then
 * show a drop-down or start a repeat timer; releasing the mouse stops the timer and removes the
 * placeholder.
 */
using C1.Win.TouchToolKit;
using DevComponents.DotNetBar.ScrollBar;
using Velvario.GalraLix.Screens.Collaborative_Gantt_Chart;
using Velvario.GalraLix.Sources.Controls.ComboBox;
using Velvario.GalraLix.Sources.Controls.PlaceHolderButtons;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.src.Controls.TasksPicker;
using Velvario.GalraLix.src.Screens.Common;
using Velvario.GalraLix.Utils.MenuImageLib;
using ValdeTra;
using ValdeTra.Mpp;
using ValdeTra.support.Validators;
using ValdeTra.support.CopyPasteCutDelete;
using TalvaDor;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Screens.Common
{
	using Control = System.Windows.Forms.Control;
	using Point = System.Drawing.Point;
	using ArrayList = ValdeTra.Support.Collections.ArrayList;
	using PlaceHolderComboBox = Velvario.GalraLix.Sources.Controls.ComboBox.PlaceHolderComboBox;

	[Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
	public partial class GridControl : UserControl, IDisposable
	{
		#region Fields

		private bool ExtendSelection;
		public bool UseLevel;
		public int DatePattern;
		public bool KeyControl;
		public bool KeyShift;
		private MenuImage NiceMenuImage;
		public ScreenTypes ScreenType;
		private bool _wasEnteredByMouse;
		public bool ResetScroll;
		private bool isPartial;
		private bool isCut;
		public bool CommaPressed;
		/// <summary>
		/// The one live placeholder. CreatePlaceHolder assigns it, SetAndAddPlaceHolder adds it to
		/// Controls, and RemovePlaceHolder disposes it and sets it back to null.
		/// </summary>
		private Control m_PlaceHolder;
		public SelectedItems SelectedItems;
		public ArrayList SelectedResources;
		public ArrayList SelectedTasks;
		private TCell _FocusedCell;
		private HDurationUpAndDown m_DurationUpAndDown;
		private HCompleteUpAndDown m_CompleteUpAndDown;
		/// <summary>
		/// Set on a left press of either up/down button and cleared on release or when a new
		/// up/down placeholder is built.
		/// </summary>
		private bool m_IsMouseDownFired;
		private bool Resizing;
		private bool ResizingRows;
		public bool MovingColumn;
		public bool MovingRow;
		private bool OutliningCell;
		public Lang Lang;
		public MPPFile mFile;
		public ViewData mView;
		private Table mTable;
		internal ArrayList AllItems;
		public TColumnsCollection TColumns;
		public TRowsCollection TRows;
		public TRow TRowEmpty;
		public TRowsCollection TRowsEmpty;
		/// <summary>
		/// Index into TRows, counting hidden rows, derived from mVScrollBar_Value_Real; equals
		/// TRows.Count when the real value points past the last visible row.
		/// </summary>
		private int vScrollBar_Value;
		private int mVScrollBar_Value_Real;
		internal int ParentVScrollValue;
		public HScrollBarAdv hScrollBar;
		private IContainer components;
		private ToolTip toolTip1;
		private ColumnTooltip columnTooltip;
		public ImageList imageListContext;
		private ContextMenu contextMenuColumns;
		private MenuItem menuColumnInsert;
		private MenuItem menuColumnHide;
		private MenuItem menuColumnSeparator1;
		private MenuItem menuColumnSeparator2;
		private MenuItem menuColumnSort;
		private MenuItem menuColumnWrapText;
		private MenuItem menuColumnBestFit;
		private MenuItem menuColumnSettings;
		private ContextMenu contextMenuTables;
		private MenuItem menuTablesSeparator1;
		private MenuItem menuMoreTables;
		private ContextMenu contextMenuCells;
		private MenuItem menuCellsSeparator1;
		private MenuItem menuCellsInformation;
		private MenuItem menuCellsNotes;
		private MenuItem menuCellsSeparator2;
		private MenuItem menuCellsHyperlinkItem;
		private MenuItem menuCellsHyperlinkOpen;
		private MenuItem menuCellsSeparator3;
		private MenuItem menuCellsHyperlinkOpenNew;
		private MenuItem menuCellsHyperlinkCopy;
		private MenuItem menuCellsHyperlinkAddToFavorites;
		private MenuItem menuCellsCut;
		private MenuItem menuCellsCopy;
		private MenuItem menuCellsPaste;
		private MenuItem menuCellsClearContents;
		private MenuItem menuCellsDeleteItem;
		private MenuItem menuCellsNewItem;
		private MenuItem menuCellsScrollTo;
		private MenuItem menuCellsLevel;
		private C1TouchEventProvider c1TouchEventProvider1;
		private SaveFileDialog saveFavorites;
		private bool columnTooltipScheduledToShow;
		private bool _inFillAction;
		private TColumn _selectedFirstColumn;
		private TColumn _selectedLastColumn;
		private Point clickedLocation;
		private BitMatrix m_SelectedCellsBitMatrix;
		private bool characterKey;
		private bool isSelectAllSelection;
		public TRow SelectedFirstRow;
		private TCell cellstart;
		private Control _mEditControl;
		private TCell EditedCell;
		private bool isHiding;
		private EventHandler EditControlTextChanged;
		private WpfTextBox wpfTextBoxToDispose;
		private RectangleF _fillRectangle;
		public ScreenControl.AditionalPrintData PrintData;
		private int column;
		private int start;
		private int end;
		private int pos;
		private int row;
		private bool _rowWasMovedUp;
		private TCell outlineCell;
		private TCell outlineFocus;
		private Point outlineCellLocation;
		private int outlineLevelDelta;
		/// <summary>
		/// While true, a focus change does no placeholder work.
		/// </summary>
		private bool m_IsInIndentOutdent;
		private Control _reversibleLine;

		#endregion Fields

		#region Properties

		/// <summary>
		/// Only a change of cell does anything, so moving the mouse within one cell does not reset
		/// the tooltip. X is the row index and Y the cell index; a negative coordinate means no
		/// cell.
		/// </summary>
		private Point OverCell
		{
			set
			{
				if (value.X != _OverCell.X || value.Y != _OverCell.Y)
				{
					toolTip1.RemoveAll();
					Global.app.columnTooltip1.timerUntilVisible.Stop();
					Global.app.columnTooltip1.HideNow();
					Global.app.columnTooltip1.isScheduledToShow = false;
					_OverCell = value;
					if (_OverCell.X >= 0 && _OverCell.Y >= 0)
					{
						TCell cell = TRows[_OverCell.X].Cells[_OverCell.Y];
						// A collaborative tooltip wins, and the return skips the regular tooltip
						// for that cell.
						if (cell.TooltipInCollaborative != null)
						{
							toolTip1.AutoPopDelay = 5000;
							toolTip1.InitialDelay = 50;
							toolTip1.ReshowDelay = 10;
							toolTip1.Active = true;
							toolTip1.ShowAlways = true;
							toolTip1.SetToolTip(this, cell.TooltipInCollaborative);
							return;
						}

						// The regular tooltip needs the cell's permission and non-empty text;
						// otherwise the hover leaves no tooltip because RemoveAll already ran.
						if (cell.ShowTooltip() && cell.Tooltip != string.Empty)
						{
							toolTip1.AutoPopDelay = 5000;
							toolTip1.InitialDelay = 100;
							toolTip1.ReshowDelay = 10;
							toolTip1.Active = true;
							toolTip1.ShowAlways = true;
							toolTip1.SetToolTip(this, cell.Tooltip);
						}
					}
				}
			}
		}

		public bool HasNoGroup
		{
			get
			{
				// A lower screen counts as having no group whatever the view says.
				if (ScreenControlParent.IsLower)
				{
					return true;
				}

				return mView.HasNoGroup;
			}
		}

		public TCell FocusedCell
		{
			get
			{
				return _FocusedCell;
			}
			set
			{
				if (_FocusedCell != null)
				{
					// Runs before the assignment, so FocusedCell here is still the old cell.
					FocusedCell.IsPlaceHolderShown = false;
					_FocusedCell.Focused = false;
				}

				// Reference comparison, so assigning the same cell again is not a change. It is
				// not re-sent to collaborators, and an existing placeholder is only re-shown
				// instead of being rebuilt.
				bool focusChanged = !ReferenceEquals(_FocusedCell, value);
				_FocusedCell = value;
				if (_FocusedCell != null)
				{
					if (focusChanged && Global.app.InCollaboration)
					{
						SendFocusCell();
					}

					_FocusedCell.Focused = true;
					if (IsEditable() && !m_IsInIndentOutdent)
					{
						if (focusChanged)
						{
							SetPlaceholderAfterFocusCellChanged();
						}
						else if (m_PlaceHolder != null)
						{
							FocusedCell.IsPlaceHolderShown = true;
						}
					}
				}

				// Raised on every assignment, including null and an unchanged cell.
				RaiseFocusChanged();
			}
		}

		public bool IsCollaborative { get; set; }

		public int ItemsCount
		{
			get
			{
				return TRows.Count;
			}
		}

		/// <summary>
		/// The value counts visible rows scrolled past and is turned into a TRows index that
		/// includes hidden rows.
		/// </summary>
		public int vScrollBar_Value_Real
		{
			get
			{
				return mVScrollBar_Value_Real;
			}
			set
			{
				mVScrollBar_Value_Real = value;
				int visibleIndex = -1;
				int rowIndex = -1;
				// Example: rows visible, hidden, visible, visible with value 2; visibleIndex
				// becomes 0 at i=0, stays 0 at i=1, becomes 1 at i=2 and 2 at i=3, so rowIndex is
				// 3.
				for (int i = 0; i < TRows.Count; i++)
				{
					if (TRows[i].Visible)
					{
						visibleIndex++;
					}

					if (visibleIndex == mVScrollBar_Value_Real)
					{
						rowIndex = i;
						break;
					}
				}

				vScrollBar_Value = rowIndex >= 0 ? rowIndex : TRows.Count;
				if (m_PlaceHolder != null && FocusedCell != null)
				{
					// Compares the focused row's TRows index with the new value. The placeholder
					// stays visible only when that index is at or above the value and a row was
					// found. A row outside TRows reports -1 and hides it.
					if (FocusedCell.PRow.RowIndexOrMinusOneIfNotInRows >= value && rowIndex != -1)
					{
						m_PlaceHolder.Visible = true;
						RefreshPlaceHolderLocation();
						return;
					}

					m_PlaceHolder.Visible = false;
				}
			}
		}

		public int Highlight
		{
			get
			{
				return _Highlight;
			}
			set
			{
				_Highlight = value;
				if (TRows != null)
				{
					int previousHighlight = TRows.Highlight;
					TRows.Highlight = _Highlight;
					// Passes both the old and the new highlight to Invalidate, and skips this
					// before the control's handle exists.
					if (this.Created)
					{
						Invalidate(previousHighlight, _Highlight);
					}
				}
			}
		}

		#endregion Properties

		#region Tooltip

		/// <summary>
		/// Resets only the backing field and leaves any shown tooltip alone. The next OverCell set
		/// for any real cell then counts as a change.
		/// </summary>
		public void RemoveToolTip()
		{
			_OverCell = new Point(-1, -1);
		}

		#endregion Tooltip

		#region Focus

		/// <summary>
		/// Replaces the placeholder in remove, create, add order. Create may leave none, and add
		/// then returns early. Focus returns keyboard input to the grid.
		/// </summary>
		private void SetPlaceholderAfterFocusCellChanged()
		{
			if (IsEditable())
			{
				RemovePlaceHolder();
				CreatePlaceHolder();
				SetAndAddPlaceHolder();
				this.Focus();
			}
		}

		public void RaiseFocusChanged()
		{
			// With no focused cell or no Task tag, task?.UniqueID is null and null == 0 is false,
			// so only a task with UniqueID 0 passes true.
			Task task = _FocusedCell?.PRow?.Tag as Task;
			ScreenControlParent?.RaiseFocusRowChanged(task?.UniqueID == 0);
		}

		/// <summary>
		/// Task rows are identified by UniqueID, and rows with a null Tag by their position in
		/// TRowsEmpty. A row whose tag is set but is not a Task sends nothing.
		/// </summary>
		private void SendFocusCell()
		{
			bool isEditing = EditControl != null;
			if (FocusedCell.PRow.Tag != null)
			{
				if (FocusedCell.PRow.Tag is Task task)
				{
					CollaborationManager.Instance.SelectFocusCell(task.UniqueID, FocusedCell.PColumn.FieldType, isEditing);
				}
			}
			else
			{
				CollaborationManager.Instance.SelectFocusCellEmptyTRow(TRowsEmpty.IndexOf(FocusedCell.PRow), FocusedCell.PColumn.FieldType, isEditing);
			}
		}

		#endregion Focus

		#region PlaceHolder

		/// <summary>
		/// Must follow CreatePlaceHolder and needs a non-null FocusedCell. Summary tasks get a
		/// disabled placeholder. Position is set before adding, and BringToFront draws it above the
		/// grid.
		/// </summary>
		internal void SetAndAddPlaceHolder()
		{
			if (m_PlaceHolder == null)
			{
				return;
			}

			FocusedCell.IsPlaceHolderShown = true;
			Task task = FocusedCell.PRow.Tag as Task;
			if (task != null && task.Summary.Bool)
			{
				m_PlaceHolder.Enabled = false;
			}

			RefreshPlaceHolderLocation();
			this.Controls.Add(m_PlaceHolder);
			m_PlaceHolder.BringToFront();
		}

		/// <summary>
		/// Does not clear m_PlaceHolder, so callers remove the old one first. Nothing is created
		/// with no view or focus, while a collaborative grid is editing, or for a zero-width
		/// column. Field types not listed below get no placeholder from the switches.
		/// </summary>
		internal void CreatePlaceHolder()
		{
			if (mView == null || FocusedCell == null)
			{
				return;
			}

			if (IsCollaborative && EditControl != null)
			{
				return;
			}

			if (FocusedCell.PColumn.Width == 0)
			{
				return;
			}

			if (mView.ItemsType == ClassType.Task)
			{
				switch (FocusedCell.PColumn.FieldType)
				{
					case 35:
					case 36:
					case 41:
					case 42:
					case 43:
					case 44:
					case 47:
					case 49:
					case 52:
					case 53:
					case 55:
					case 56:
					case 58:
					case 59:
					case 61:
					case 62:
					case 64:
					case 65:
					case 265:
					case 266:
					case 267:
					case 268:
					case 269:
					case 270:
					case 271:
					case 272:
					case 273:
					case 274:
					case 282:
					case 283:
					case 284:
					case 285:
					case 286:
					case 287:
					case 288:
					case 289:
					case 290:
					case 291:
					case 402:
					case 482:
					case 483:
					case 493:
					case 494:
					case 504:
					case 505:
					case 515:
					case 516:
					case 526:
					case 527:
					case 544:
					case 545:
					case 555:
					case 556:
					case 566:
					case 567:
					case 577:
					case 578:
					case 588:
					case 589:
					case 1122:
					case 1280:
					case 1299:
					case 1300:
					case 1302:
					case 1303:
					case 1305:
					case 1306:
					case 1308:
					case 1309:
					case 1311:
					case 1312:
					case 1314:
					case 1315:
					case 1317:
					case 1318:
					case 1320:
					case 1321:
					case 1323:
					case 1324:
					case 1326:
					case 1327:
					case 1329:
					case 1330:
						CreatePlaceHolderForDropButton();
						break;

					// These field types get a drop button only while risk management is enabled
					// and the column is the configured risk field.
					case 416:
					case 418:
					case 420:
					case 422:
					case 424:
					case 426:
					case 428:
					case 430:
					case 432:
					case 434:
						if (Global.app.mFile.RiskManagement.Enabled && Global.app.mFile.RiskManagement.RiskFieldId == FocusedCell.PColumn.FieldType)
						{
							CreatePlaceHolderForDropButton();
						}
						break;

					case 0:
					case 1:
					case 2:
					case 4:
					case 20:
					case 27:
					case 28:
					case 29:
					case 31:
					case 32:
					case 103:
					case 104:
					case 105:
					case 275:
					case 276:
					case 277:
					case 278:
					case 279:
					case 280:
					case 281:
					case 485:
					case 487:
					case 496:
					case 498:
					case 507:
					case 509:
					case 518:
					case 520:
					case 529:
					case 531:
					case 547:
					case 549:
					case 558:
					case 560:
					case 569:
					case 571:
					case 580:
					case 582:
					case 591:
					case 593:
					case 1119:
					case 1301:
					case 1304:
					case 1307:
					case 1310:
					case 1313:
					case 1316:
					case 1319:
					case 1322:
					case 1325:
					case 1328:
					case 1331:
						CreatePlaceHolderForUpAndDown();
						break;
				}
			}
			else if (mView.ItemsType == ClassType.Resource)
			{
				switch (FocusedCell.PColumn.FieldType)
				{
					case 5:
					case 300:
						CreatePlaceHolderForDropButton();
						break;

					case 4:
					case 15:
					case 342:
					case 352:
					case 362:
					case 372:
					case 382:
					case 392:
					case 402:
					case 412:
					case 422:
					case 432:
						CreatePlaceHolderForUpAndDown();
						break;
				}
			}

			// An enterprise custom field whose attribute is Lookup gets a drop button. The field
			// is looked up in the task or resource table according to the view's item type.
			if (MPPFields.IsECF(FocusedCell.PColumn.FieldType) && mFile != null)
			{
				CustomField customField = (CustomField)(mView.ItemsType == ClassType.Task
					? mFile.Task_Enterprise_Extra_Fields[FocusedCell.PColumn.FieldType]
					: mFile.Resource_Enterprise_Extra_Fields[FocusedCell.PColumn.FieldType]);
				if (customField.CustomAttribute == CustomField.CustomAttributes.Lookup)
				{
					CreatePlaceHolderForDropButton();
				}
			}
		}

		/// <summary>
		/// Sized to the cell height, with both arrows wired to press and release handlers that
		/// start and stop the edit control's repeat timer.
		/// </summary>
		private void CreatePlaceHolderForUpAndDown()
		{
			UpAndDownPlaceHolder upAndDownPlaceHolder = new UpAndDownPlaceHolder(FocusedCell.Height);
			upAndDownPlaceHolder.PlaceHolderButtonUp.MouseDown += PlaceHolderButtonUp_MouseDown;
			upAndDownPlaceHolder.PlaceHolderButtonUp.MouseUp += PlaceHolderButtonUp_MouseUp;
			upAndDownPlaceHolder.PlaceHolderButtonDown.MouseDown += PlaceHolderButtonDown_MouseDown;
			upAndDownPlaceHolder.PlaceHolderButtonDown.MouseUp += PlaceHolderButtonDown_MouseUp;
			m_IsMouseDownFired = false;
			m_PlaceHolder = upAndDownPlaceHolder;
		}

		/// <summary>
		/// Requires EditControl to be an HDurationUpAndDown. Parses the cell text, and sets the
		/// unit only when both its singular and plural names exist. Any exception leaves the amount
		/// at 1 and returns false.
		/// </summary>
		private bool InitDurationUpAndDown()
		{
			bool isValid = true;
			m_DurationUpAndDown = (HDurationUpAndDown)EditControl;
			try
			{
				Duration duration = new DurationValidator(FocusedCell.PColumn.ParentGrid.mFile).GetValidatedUserInput(FocusedCell.Text);
				m_DurationUpAndDown.Amount = duration.Time;
				if (duration.TimeUnit.SingularTimeUnit != null && duration.TimeUnit.PluralTimeUnit != null)
				{
					m_DurationUpAndDown.CurrentDurationUnit = duration.TimeUnit;
				}
			}
			catch
			{
				isValid = false;
				m_DurationUpAndDown.Amount = 1f;
			}

			return isValid;
		}

		/// <summary>
		/// The maximum is truncated to int for the validator. An empty validated string leaves the
		/// control's amount unchanged.
		/// </summary>
		private void InitCompleteUpAndDown()
		{
			m_CompleteUpAndDown = (HCompleteUpAndDown)EditControl;
			string validatedInput = new CompleteValidator(Global.app.Lang).GetValidatedUserInput(FocusedCell.Text, (int)m_CompleteUpAndDown.MaximumAmount);
			if (validatedInput != "")
			{
				m_CompleteUpAndDown.Amount = float.Parse(validatedInput);
			}
		}

		/// <summary>
		/// When ShowEditControl returns true, or no edit control results, nothing more happens.
		/// Unparsable duration text does not start the timer; UpdateText is called instead after
		/// the amount was reset to 1.
		/// </summary>
		private void PlaceHolderButtonDown_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				m_IsMouseDownFired = true;
				if (ShowEditControl(FocusedCell))
				{
					return;
				}

				if (EditControl == null)
				{
					return;
				}

				EditControl.Focus();
				SelectCell(FocusedCell, true);
				if (EditControl is HDurationUpAndDown)
				{
					if (InitDurationUpAndDown())
					{
						m_DurationUpAndDown.StartTimerDown();
						return;
					}

					m_DurationUpAndDown.UpdateText();
					return;
				}

				if (EditControl is HCompleteUpAndDown)
				{
					InitCompleteUpAndDown();
					m_CompleteUpAndDown.StartTimerDown();
				}
			}
		}

		/// <summary>
		/// Only duration and complete editors stop a timer and lose the placeholder. Other edit
		/// controls just clear the press flag.
		/// </summary>
		private void PlaceHolderButtonDown_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && EditControl != null)
			{
				if (EditControl is HDurationUpAndDown)
				{
					m_DurationUpAndDown.StopTimerDown();
					RemovePlaceHolder();
				}
				else if (EditControl is HCompleteUpAndDown)
				{
					m_CompleteUpAndDown.StopTimerDown();
					RemovePlaceHolder();
				}

				m_IsMouseDownFired = false;
			}
		}

		/// <summary>
		/// Mirrors the down handler but starts the upward timer, and also gives focus to a
		/// WpfTextBox editor.
		/// </summary>
		private void PlaceHolderButtonUp_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				m_IsMouseDownFired = true;
				if (ShowEditControl(FocusedCell))
				{
					return;
				}

				if (EditControl == null)
				{
					return;
				}

				EditControl.Focus();
				if (EditControl is WpfTextBox wpfTextBox)
				{
					wpfTextBox.Focus();
				}

				SelectCell(FocusedCell, true);
				if (EditControl is HDurationUpAndDown)
				{
					if (InitDurationUpAndDown())
					{
						m_DurationUpAndDown.StartTimerUp();
						return;
					}

					m_DurationUpAndDown.UpdateText();
					return;
				}

				if (EditControl is HCompleteUpAndDown)
				{
					InitCompleteUpAndDown();
					m_CompleteUpAndDown.StartTimerUp();
				}
			}
		}

		private void PlaceHolderButtonUp_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && EditControl != null)
			{
				if (EditControl is HDurationUpAndDown)
				{
					m_DurationUpAndDown.StopTimerUp();
					RemovePlaceHolder();
				}
				else if (EditControl is HCompleteUpAndDown)
				{
					m_CompleteUpAndDown.StopTimerUp();
					RemovePlaceHolder();
				}

				m_IsMouseDownFired = false;
			}
		}

		/// <summary>
		/// Removes, disposes and nulls the placeholder, so a second call does nothing.
		/// </summary>
		private void RemovePlaceHolder()
		{
			if (m_PlaceHolder != null)
			{
				this.Controls.Remove(m_PlaceHolder);
				m_PlaceHolder.Dispose();
				m_PlaceHolder = null;
			}
		}

		/// <summary>
		/// One button sized to the cell height; a click opens the cell's editor and its drop-down.
		/// </summary>
		private void CreatePlaceHolderForDropButton()
		{
			PlaceHolderDropButton dropButton = new PlaceHolderDropButton(FocusedCell.Height);
			dropButton.PlaceHolderButton.Click += OnPlaceHolderButtonOnClick;
			m_PlaceHolder = dropButton;
		}

		/// <summary>
		/// Aligns the placeholder to the cell's right and bottom edges. Example: a cell at (100,40)
		/// of 80x20 with a 16x20 placeholder gives (164,40). The height is set after the location,
		/// so the location uses the previous height.
		/// </summary>
		private void RefreshPlaceHolderLocation()
		{
			if (m_PlaceHolder != null && FocusedCell != null)
			{
				m_PlaceHolder.Location = new Point(GetCellLocation(FocusedCell).X + FocusedCell.Width - m_PlaceHolder.Width, GetCellLocation(FocusedCell).Y + FocusedCell.Height - m_PlaceHolder.Height);
				m_PlaceHolder.Height = FocusedCell.Height;
			}
		}

		/// <summary>
		/// Opens the editor, then shows the drop-down that matches its type. A ComboBoxWithListBox
		/// first refreshes if a new item was added. Any other editor type is just focused and
		/// selected.
		/// </summary>
		private void OnPlaceHolderButtonOnClick(object sender, EventArgs args)
		{
			ShowEditControl(FocusedCell);
			if (EditControl == null)
			{
				return;
			}

			EditControl.Focus();
			if (EditControl is WpfTextBox wpfTextBox)
			{
				wpfTextBox.Focus();
			}

			SelectCell(FocusedCell, true);
			if (EditControl is HDatePicker datePicker)
			{
				datePicker.ToShowToolStrip = true;
				datePicker.ShowToolStrip();
				return;
			}

			if (EditControl is ComboBoxWithListBox comboBoxWithListBox)
			{
				comboBoxWithListBox.RefreshToolStripIfIsNewItemAdded();
				comboBoxWithListBox.ToShowToolStrip = true;
				comboBoxWithListBox.ShowToolStrip();
				return;
			}

			if (EditControl is PlaceHolderComboBox comboBox)
			{
				comboBox.ShowDropDown();
				return;
			}

			if (EditControl is TasksPickerEditControl tasksPicker)
			{
				tasksPicker.ToShowToolStrip = true;
				tasksPicker.ShowToolStrip();
			}
		}

		#endregion PlaceHolder
	}
}
