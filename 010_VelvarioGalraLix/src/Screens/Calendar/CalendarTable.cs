using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Velvario.GalraLix.Screens.Calendar;
using System.IO;

namespace Velvario.GalraLix.Screens.Calendar
{
	/// <summary>
	/// Summary description for CalendarTable.
	/// </summary>
	public class CalendarTable : System.Windows.Forms.UserControl
	{
		#region Class Variables
		public Cursor MoveCursor = new Cursor(new MemoryStream(Velvario.GalraLix.Properties.Resources.move));
		public Cursor ResizeCursor = new Cursor(new MemoryStream(Velvario.GalraLix.Properties.Resources.resize));
		public Cursor MovingCursor = new Cursor(new MemoryStream(Velvario.GalraLix.Properties.Resources.moving));
		private readonly Font font = new Font("Arial", 8);
		private readonly StringFormat format = new StringFormat();

		internal CalendarMPP MPPCalendar;
		/// <summary>
		/// Reads from MPPCalendar, so this is unavailable until Process has run.
		/// </summary>
		public ArrayList selectedItems { get { return MPPCalendar.selectedTask; } }
		internal ScreenControl ScreenControlParent;
		private int RowsPerPage;
		private int CurrentRow;
		private int TotalRows;
		private int CurrentColumn;
		private int ColumnsPerPage;

		private int[] coord = new int[2];
		private int RowHeight;
		private int ColumnWidth;
		private DateTime StartDate;
		private DateTime FinishDate;
		private DateTime CurrentDate;
		private DateTime SelectedDay;

		private Label LabelMonth;

		//Dragging & Moving Task
		public enum DraggingState { CAN_DRAG, DRAGGING, CANNOT_DRAG };
		public DraggingState draggingState;
		private Rectangle dragTask;

		//Resizing Task
		public enum ResizingState { RESIZE_STARTED, RESIZING, CANNOT_RESIZE };
		public ResizingState resizingState;
		public bool CanResize;
		private Rectangle resizeTask;
		private int resizeYposition;

		public int ResizeXoffset;

		private bool NavigatedWithArrows;
		private DateTime NavigationSelectedDay;
		#endregion

		public CalendarTable()
		{
			InitializeComponent();

			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			//adjust this based on the height of the control
			RowsPerPage = 4;
			CurrentRow = 0;
			CurrentColumn = 0;
			ColumnsPerPage = 7;

			format.Alignment = StringAlignment.Far;
			format.Trimming = StringTrimming.Character;

			//Dragging & Resizing Settings
			draggingState = DraggingState.CANNOT_DRAG;
			resizingState = ResizingState.CANNOT_RESIZE;
			CanResize = false;

			NavigatedWithArrows = false;
			NavigationSelectedDay = DateTime.MinValue;
		}

		/// <summary>
		/// Needs ScreenControlParent to be set. Each call builds a fresh CalendarMPP and links it
		/// back to this table.
		/// </summary>
		public void Process(MPPFile mFile)
		{
			MPPCalendar = new CalendarMPP(mFile, ScreenControlParent.AllTasks);
			MPPCalendar.Table = this;
		}

		#region Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// CalendarTable
			// 
			this.Name = "CalendarTable";
			this.Size = new System.Drawing.Size(0, 0);
			this.Resize += new System.EventHandler(this.CalendarTable_Resize);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CalendarTable_MouseMove);
		}
		#endregion

		/// <summary>
		/// Background painting is skipped because OnPaint clears the whole area itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent){}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(Color.LightGray);

			DrawTable(e.Graphics);
		}

		/// <summary>
		/// Needs a ScreenControl parent and RowHeight and ColumnWidth set by a resize. Past the
		/// selection step it also needs a loaded MPPCalendar.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			this.Parent.Focus();

			//capture the position for dragging and resizing
			coord[0] = e.X;
			coord[1] = e.Y;
			
			int row = e.Y / RowHeight;//calculate the row from a 0 based index
			int column = e.X / ColumnWidth;//calculate the column from a 0 based index
			// Sub-row inside the cell. The first 16-pixel band (scaled) is the day header, so
			// subtracting 1 makes task rows start at 0. For example, ScalingFactor 1 and offset 40
			// give 40/16 - 1 = 1.5, which rounds down to sub-row 1.
			int subrow = (int)Math.Floor((e.Y % RowHeight) / (16 * Global.app.ScalingFactor) - 1);
			// Offsets 14 and 15 of each 16-pixel band are the gap between task bars and select no
			// row. For example, offset 46 gives 46 % 16 = 14, so the result is -1.
			if(e.Y % RowHeight % 16 >= 14)
				subrow = -1; //each cell has 2 rows of 16 pixels subtracting 1 gives the sub row on which to check
			// Fraction of the cell width left of the pointer, from 0 up to but not including 1.
			// For example, offset 30 in a 100-px column gives 0.3.
			double stardedDay = (double)(e.X % ColumnWidth) / (double)ColumnWidth;
			//calculate the day on which the double click ocurred/ mouse is positioned(0 - 100)
			bool selResult = true;
			// Day under the pointer. The grid starts at CurrentDate with 7 days per row, so row 2,
			// column 3 gives CurrentDate + 17 days.
			SelectedDay = CurrentDate.AddDays(7 * row + column);//calculate the day on which the double click ocurred/ mouse is positioned
			
			//selects and highlights the task when clicked
			if(MPPCalendar != null)
			{
				if(subrow >= 0)
					selResult = !MPPCalendar.SelectTask(SelectedDay, subrow, stardedDay);
				else
					MPPCalendar.SetNotSelected();
			}

			// When a task was hit, SelectedDay is cleared. A double click then shows task info
			// instead of the calendar options, and no day border is drawn.
			if(!selResult)
			{
				SelectedDay = DateTime.MinValue;	
			}

			//redraw the tasks
			Refresh();
			((ScreenControl)this.Parent).RaiseSelectionChanged(
				(ScreenControl)(this.Parent), 
				MPPCalendar.selectedTask);
			
			//Start the task movement
			if(Global.HPPMode && MPPCalendar.SelectedTask != null && !MPPCalendar.SelectedTask.IsFixed)
			{
				// When CanResize is true, the press starts a resize instead of a move.
				if(CanResize == false)
					draggingState = DraggingState.CAN_DRAG;
				else
				{					
					resizingState = ResizingState.RESIZE_STARTED;
					// Pixel top of the pressed task row, used as the resize outline's top. For
					// example, row 1, sub-row 0 and RowHeight 120 give 136.
					resizeYposition = row * RowHeight + (subrow + 1) * 16;
				}
					
			}
		}
		
		/// <summary>
		/// Press sets CAN_DRAG or RESIZE_STARTED, and the first mouse move turns these into
		/// DRAGGING or RESIZING. Only those two states commit on release. A click without a move
		/// just resets to CANNOT_*.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			if(!Global.HPPMode)
				return;
			
			//End the task resizing
			if (resizingState != ResizingState.RESIZE_STARTED)
			{
				if (resizingState == ResizingState.RESIZING)
				{
					resizingState = ResizingState.CANNOT_RESIZE;
					CanResize = false;
					resizeTask = Rectangle.Empty;
					this.Cursor = Cursors.Default;

					int TaskID = MPPCalendar.SelectedID;

					if (TaskID == -1)
					{
						return;
					}

					int row = e.Y / RowHeight;//calculate the row from a 0 based index
					int col = e.X / ColumnWidth;//calculate the col from a 0 based index
					DateTime varDate = CurrentDate.AddDays(7 * row + col);//calculate the day on which the double click ocurred/ mouse is positioned

					Task currentTask = Global.app.mFile.GetTaskById(TaskID);

					// Release at or past the right edge (within 5 px). The finish goes to the next
					// working date after the end of the task's finish week, at 12:00.
					if (e.X > this.Width || this.Width - e.X <= 5)
					{
						int week = MPPCalendar.GetWeek(MPPCalendar.SelectedTask.Finish.Date);//week number
						DateTime newFinish = MPPCalendar.GetWeekStart(week); //date the start of the current week
						DateTime EndOfWeek = newFinish.AddDays(6);
						// A midnight week end is moved to 17:00 before the working-date lookup.
						if(EndOfWeek.Hour == 0)
							EndOfWeek = EndOfWeek.AddHours(17);
						varDate = currentTask.ParentFile.GetProjectCalendar().getNextWorkingDate(EndOfWeek); // move it to the next working day
						varDate = new DateTime(varDate.Year, varDate.Month, varDate.Day, 12, 0, 0);
					}
					else
					{
						// Released left of the control. Division truncates, so col is 0 (e.g. X =
						// -10 gives 0), and the previous day is the last day of the row above.
						if (e.X < 0)
						{
							varDate = varDate.AddDays(-1); // move it to the previous day
						}
						else
						{
							//if the first half of the cell is clicked then finish at midday, otherwise at the end of the day
							if ( (e.X % ColumnWidth) < ColumnWidth / 2)
								varDate = new DateTime(varDate.Year, varDate.Month, varDate.Day, 12, 0, 0);
							else
								varDate = new DateTime(varDate.Year, varDate.Month, varDate.Day, 17, 0, 0);
						}
					}

					if (DateTime.Compare(varDate, currentTask.Finish.Date) == 0)
					{
						resizingState = ResizingState.CANNOT_RESIZE;
						CanResize = false;
						this.Invalidate();
						return;
					}

					// Process replaces MPPCalendar with a new instance built from the file, so the
					// redraw shows the updated dates.
					currentTask.SetField(36, varDate.ToString(), true, false, null, false, false);
					Process(Global.app.mFile);					
					this.Invalidate();					
					Global.app.changesWereMade = true;
				}
			}
			else
			{
				resizingState = ResizingState.CANNOT_RESIZE;
				CanResize = false;
			}
			
			//End the task movement
			if (draggingState != DraggingState.CAN_DRAG)
			{
				if (draggingState == DraggingState.DRAGGING)
				{
					draggingState = DraggingState.CANNOT_DRAG;
					dragTask = Rectangle.Empty;
					this.Cursor = Cursors.Default;

					int TaskID = MPPCalendar.SelectedID;
					if (TaskID == -1)
					{
						return;
					}

					int row = e.Y / RowHeight;//calculate the row from a 0 based index
					int col = e.X / ColumnWidth;//calculate the col from a 0 based index
					DateTime varDate = CurrentDate.AddDays(7 * row + col);//calculate the day on which the double click ocurred/ mouse is positioned
					//if the first half of the cell is clicked then start at the default start time, otherwise at midday
					if ( (e.X % ColumnWidth) < ColumnWidth / 2)
						varDate = new DateTime(varDate.Year, varDate.Month, varDate.Day, Global.app.mFile.DateTimeSettings.DefaultStartTimeAsDate.Hour, 0, 0);
					else
						varDate = new DateTime(varDate.Year, varDate.Month, varDate.Day, 12, 0, 0);

					Task currentTask = Global.app.mFile.GetTaskById(TaskID);

					if (DateTime.Compare(varDate, currentTask.Start.Date) == 0)
					{
						draggingState = DraggingState.CANNOT_DRAG;
						this.Invalidate();
						return;
					}

					currentTask.SetField(35, varDate.ToString(), true, false, null, false, false);
					Process(Global.app.mFile);
					this.Invalidate();
					Global.app.changesWereMade = true;                
				}
			}
			else
			{
				draggingState = DraggingState.CANNOT_DRAG;
			}

			// Anchor for keyboard navigation, returned by GetSelectedDay after arrow moves.
			NavigationSelectedDay = SelectedDay;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if(SelectedDay != DateTime.MinValue)
			{
				ShowOptions();
			}
			else
				MPPCalendar.ShowTaskInfo();
		}

		#region mouse events
        private void CalendarTable_Resize(object sender, EventArgs e)
		{
			// Integer division leaves spare pixels unpainted. For example, width 705 gives 100-px
			// columns with 5 px to spare. The hit tests use the same sizes, so clicks and drawing
			// agree.
			ColumnWidth = Width / ColumnsPerPage;
			RowHeight = Height / RowsPerPage;
			this.Refresh();
		}

        private void CalendarTable_MouseMove(object sender, MouseEventArgs e)
        {
			if(!Global.HPPMode)
				return;

			//Set the task resize state
			if(resizingState == ResizingState.RESIZE_STARTED && (MPPCalendar.SelectedTask != null))
			{
				resizingState = ResizingState.RESIZING;
				this.Cursor = ResizeCursor;
				return;
			}

			//check if the controls are set to be able to resize, move or none
			if(draggingState == DraggingState.CANNOT_DRAG && resizingState != ResizingState.RESIZING)
			{
				int row = e.Y / RowHeight;//calculate the row from a 0 based index
				int column = e.X / ColumnWidth;//calculate the column from a 0 based index
				int subrow = (e.Y % RowHeight) / 16 - 1;
				if(e.Y % RowHeight % 16 >= 14)
					subrow = -1; //each cell has 2 rows of 16 pixels subtracting 1 gives the sub row on which to check
				double stardedDay = (double)(e.X % ColumnWidth) / (double)ColumnWidth;//calculate sub day from 0 - 100
				DateTime hoverDay = CurrentDate.AddDays(7 * row + column);//calculate the day on which the mouse is positioned

				if(MPPCalendar != null && subrow >= 0)
				{
					MPPCalendar.GetTaskIdByDateAndSubRow(hoverDay, subrow, stardedDay);
				}
			}
			//Resizing Task
            else if (resizingState == ResizingState.RESIZING && (MPPCalendar.SelectedTask != null))
            {
				this.Cursor = ResizeCursor;

				int whtDif = e.X - coord[0];

				if(whtDif > 0)
				{
					// The outline runs from the press point to the pointer. It is drawn only while
					// the pointer is right of the press point.
					resizeTask = new Rectangle(coord[0], resizeYposition, whtDif, RowHeight / 16 + 1);
					this.Invalidate();
				}
            }
				//Dragging Task
			else if (draggingState == DraggingState.DRAGGING && (MPPCalendar.SelectedTask != null))
			{
				double duration = 0;
				double newStart = 0;
				double newFinish = 0;
				bool isHour = false;

				// Outline width in days. A milestone counts as 1 day, and a day-based duration is
				// used as is. Otherwise the drawn span from the week start is used, capped at 7 so
				// it stays within one row.
				if(MPPCalendar.SelectedTask.Milestone.Bool)
				{
					duration = 1;
				}
				else if(MPPCalendar.SelectedTask.Duration.Type == TimeUnitsEnum.Days)
				{
					duration = (double)MPPCalendar.SelectedTask.Duration.Duration;
				}
				else //if it is still in the default hour format
				{
					int week = MPPCalendar.GetWeek(MPPCalendar.SelectedTask.Start.Date);//week number
					DateTime newStartDate = MPPCalendar.GetWeekStart(week); // date the start of the current week

					newStart = MPPCalendar.GetDistance(newStartDate, MPPCalendar.SelectedTask.Start.Date);
					newFinish = MPPCalendar.GetDistance(newStartDate, MPPCalendar.SelectedTask.Finish.Date);
					duration = (newFinish > 7 ? 7 : newFinish) - newStart;
					isHour = true;//marks that the inicial point is inside the chart
				}

				int whtDif;
				if(!MPPCalendar.HoursAsStandard)
				{
					if(!isHour)//just calculating current position
					{
						int week = MPPCalendar.GetWeek(MPPCalendar.SelectedTask.Start.Date);//week number
						DateTime newStartDate = MPPCalendar.GetWeekStart(week); // date the start of the current week

						newStart = MPPCalendar.GetDistance(newStartDate, MPPCalendar.SelectedTask.Start.Date);
						newFinish = MPPCalendar.GetDistance(newStartDate, MPPCalendar.SelectedTask.Finish.Date);
					}

					//calculating the size of the task
					whtDif = (int)(ColumnWidth*(newFinish - newStart));
				}
				else
				{
					// For example, a 100-px column and a 3-day duration give a 298-px outline.
					whtDif = (int)(ColumnWidth*duration) - 2;
				}

				//update the dragTask rectangle
				dragTask = new Rectangle(e.X, e.Y, whtDif, RowHeight / 16);

				this.Invalidate();
			}
			else if (draggingState == DraggingState.CAN_DRAG && (MPPCalendar.SelectedTask != null))
			{
				// The first move after pressing on a movable task starts the drag, and the release
				// commits it.
				draggingState = DraggingState.DRAGGING;
				this.Cursor = MovingCursor;
			}
		}
		#endregion mouse events

		#region Calendar Functions
		private void DrawTable(Graphics g)
		{
			if (CurrentDate == DateTime.MinValue)
			{
				return;
			}

			Point location = new Point(-1,-1);
			DateTime date = CurrentDate;

			for (int i = CurrentRow; i < CurrentRow + RowsPerPage; i++)
			{
				// Each week is painted in three passes: backgrounds, then tasks, then the
				// selected-day border. In this order tasks cover the cells and the border stays on
				// top.
				DateTime tmpDate = date;
				for (int j = CurrentColumn; j < ColumnsPerPage; j++)
				{					
					DrawCell(g,date,RowHeight,ColumnWidth, location, false, true);
					location.X += ColumnWidth;

					//move current date up by 1 day
					date = date.AddDays(1);
				}
				location.X = -1;
				//move current date back to the start of the week to draw tasks
				date = tmpDate;
				DrawTasks(g,date,RowHeight,ColumnWidth, location, false);
				//check if is the selected day and show border
				for (int j = CurrentColumn; j < ColumnsPerPage; j++)
				{
					if(date == SelectedDay)
					{
						g.DrawRectangle(Pens.Black, location.X, location.Y, ColumnWidth - 1, RowHeight - 1);
						g.DrawRectangle(Pens.Black, location.X + 1, location.Y + 1, ColumnWidth - 3, RowHeight - 3);
					}						
					location.X += ColumnWidth;

					//move current date up by 1 day
					date = date.AddDays(1);
				}
				location.X = -1;;

				//move to next row
				location.Y += RowHeight;
			}
			
			// A preview outline is drawn for one paint only and then cleared, so it disappears
			// unless the next mouse move sets it again. A resize preview suppresses the drag
			// preview.
			if(Global.HPPMode && resizeTask != Rectangle.Empty)//the task is being resized
			{
				Pen blkPen = new Pen(Color.Gray, 2);
				g.DrawRectangle(blkPen, resizeTask);
				//Clear the resizeTask after incase we don't need to draw it for any reason we draw 
				resizeTask = Rectangle.Empty;

				return;
			}

			if (Global.HPPMode && dragTask != Rectangle.Empty)//the task is being dragged
			{
				Pen blkPen = new Pen(Color.Gray, 2);
				g.DrawRectangle(blkPen, dragTask);
				//Clear the dragTask after incase we don't need to draw it for any reason we draw 
				dragTask = Rectangle.Empty;
			}
		}

		/// <summary>
		/// The month prefix appears on the 1st only when not printing. showDay false hides the day
		/// number only when printing.
		/// </summary>
		public void DrawCell(System.Drawing.Graphics g,System.DateTime date, float rowHeight, float columnWidth, PointF start, bool printing, bool showDay)
		{
			g.FillRectangle(WorkingDay(date) ? Brushes.White : Brushes.WhiteSmoke, start.X, start.Y, columnWidth - 1, rowHeight - 1);
			g.FillRectangle(Brushes.Gainsboro ,start.X, start.Y, columnWidth - 1, 14*Global.app.ScalingFactor) ;
			g.DrawLine(Pens.Gray,start.X,start.Y + rowHeight - 1,start.X + columnWidth-1,start.Y + rowHeight-1);
			g.DrawLine(Pens.Gray ,start.X + columnWidth - 1,start.Y,start.X + columnWidth-1,start.Y + rowHeight-1);		

			string toPrint = "";
			if(!printing && date.Day == 1)//when printing the month and year is already added on the header.
				toPrint =  date.ToString("MMM") + " ";

			toPrint += date.Day.ToString();
			if(!printing || printing  & showDay)//hide the day if printing
				g.DrawString(toPrint, font, Brushes.Black, new RectangleF(start.X,start.Y,columnWidth - 4, 14*Global.app.ScalingFactor), format) ;
		}

		public void DrawTasks(Graphics g,DateTime date, float RowHeight, float ColumnWidth, PointF start, bool printing)
		{
			//populate this with all the task that are in that date range/ between date , date + 7
			if(MPPCalendar != null)
				MPPCalendar.DrawWeekTasks(g,date,RowHeight,ColumnWidth,start,printing);
		}

		public void SetSelectedID(int mID)
		{
			if(MPPCalendar != null)
				MPPCalendar.SelectedID = mID;
		}

		public void ShowTaskInfo()
		{
			if(MPPCalendar != null)
				MPPCalendar.ShowTaskInfo();
		}

		public void ShowNotes()
		{
			if(MPPCalendar != null)
				MPPCalendar.ShowNotes();
		}

		public bool HasInfo()
		{
			if(MPPCalendar != null)
				return MPPCalendar.HasInfo();
			return false;
		}

		public bool HasNotes()
		{
			if(MPPCalendar != null)
				return MPPCalendar.HasNotes();
			return false;
		}

		public void AddOverflowForWeek(DateTime currentDate, SortedList overflows, float RowHeight)
		{
			if(MPPCalendar != null)
				MPPCalendar.AddOverflowForWeek(currentDate, overflows, RowHeight);
		}

		public void SetDates(DateTime startDate, DateTime finishDate)
		{
			//start on the begining of the current week and not on the monday
			if(MPPCalendar != null)
			{
				SelectedDay = startDate;
				// The range widens to whole weeks: StartDate goes back to its week's first day and
				// FinishDate forward to the last. Without a calendar, weeks run Sunday to
				// Saturday, since Sunday is 0.
				StartDate = startDate.AddDays(-MPPCalendar.ShiftedDayOfWeek(startDate));
				FinishDate = finishDate.AddDays(-1 * MPPCalendar.ShiftedDayOfWeek(finishDate) + 6);
			}
			else
			{
				SelectedDay = startDate;
				StartDate = startDate.AddDays(-(int)startDate.DayOfWeek);
				FinishDate = finishDate.AddDays(-(int)finishDate.DayOfWeek + 6);
			}
			CurrentDate = StartDate;
			// Rows are counted from the week-snapped dates. For example, a 20-day span gives 20/7 + 1
			// = 3 rows.
			TotalRows = FinishDate.Subtract(StartDate).Days / 7 + 1;
		}

		public int GetRowsCount()
		{
			return TotalRows;
		}

		public void SetDate(DateTime date)
		{
			CurrentDate = date;
			CurrentRow = date.Subtract(StartDate).Days / 7;
		}

		public DateTime GetDate()
		{
			return CurrentDate;
		}

		/// <summary>
		/// The keyboard-chosen day wins only when it is set and the last move was by arrows.
		/// </summary>
		public DateTime GetSelectedDay()
		{
			if ((NavigationSelectedDay != DateTime.MinValue) && (NavigatedWithArrows))
			{
				return NavigationSelectedDay;
			}

			return SelectedDay;
		}

		public void SetSelectedDay(DateTime selectedDay)
		{
			NavigationSelectedDay = selectedDay;
			int currentRow		= CurrentRow;
			// Week index from StartDate. Integer division truncates toward zero, so 1 is
			// subtracted for days before StartDate. For example, 3 days before gives -3/7 = 0,
			// then -1.
			int targetRow		= (selectedDay.Subtract(StartDate).Days / 7) + ((selectedDay < StartDate) ? -1 : 0);
			bool rowIsNegative	= (targetRow < 0);
			bool curRowisNeg	= (currentRow < 0);

			// Pages are compared, not rows. If the target's page is earlier, scroll back one whole
			// page. If it is later, move down one row. On the same page, CurrentRow jumps straight
			// to the target row.
			if (((currentRow / RowsPerPage) + ((curRowisNeg) ? -1 : 0)) > ((targetRow / RowsPerPage) + ((rowIsNegative) ? -1 : 0)))
			{
				CurrentRow	   -= RowsPerPage;
				CurrentDate		= StartDate.AddDays(CurrentRow * 7);
			}
			else if (((currentRow / RowsPerPage) + ((curRowisNeg) ? -1 : 0)) < ((targetRow / RowsPerPage) + ((rowIsNegative) ? -1 : 0)))
			{
				CurrentRow++;
				CurrentDate		= StartDate.AddDays(CurrentRow * 7);
			}
			else
			{
				CurrentRow      = (selectedDay.Subtract(StartDate).Days / 7) + ((selectedDay < StartDate) ? -1 : 0);
			}

			SelectedDay			= selectedDay;
		}

		public void SetNavigatedWithArrows(bool navigatedWithArrows)
		{
			NavigatedWithArrows = navigatedWithArrows;
		}

		public void SetLabelLink(ref Label label)
		{
			LabelMonth = label;
		}

		public void SetLabel()
		{
			// Labels from the row's last day, so a week spanning two months shows the later month.
			string str = CurrentDate.AddDays(6).ToString("MMMM yyyy");
			LabelMonth.Text = str;
		}

		private bool WorkingDay(DateTime day)
		{
			if(MPPCalendar == null)
			{
				// Without a loaded calendar, Saturday and Sunday count as non-working.
				return day.DayOfWeek != DayOfWeek.Sunday && day.DayOfWeek != DayOfWeek.Saturday ;
			}
			else
			{
				return MPPCalendar.WorkingDay(day);
			}
		}
		#endregion

		#region Scroll Functions
		/// <summary>
		/// Any positive wheel delta scrolls one row up, and any negative delta one row down.
		/// Scrolling is ignored while resizing, since the outline's pixel anchor would no longer
		/// match its row.
		/// </summary>
		public void SetVScroll(int rows)//called from mouse rotation
		{
			if (Global.HPPMode && resizingState == ResizingState.RESIZING)
			{
				return;
			}

			//move up or down by a row.
			if (rows >0) rows = 1;
			if (rows <0) rows= -1;

			CurrentRow -= rows;
			CurrentDate = StartDate.AddDays(CurrentRow * 7);
			SetLabel();
			Refresh();
		}

		public void SetVBScroll(int row)
		{
			CurrentRow = row;
			// The selected day becomes the old top-row date at 08:00 before CurrentDate moves to
			// the new row, so this order matters.
			CurrentDate = CurrentDate.Date + new TimeSpan(8, 0, 0);
			SelectedDay = CurrentDate;
			CurrentDate = StartDate.AddDays(CurrentRow * 7);
			SetLabel();
			Refresh();
		}

		public int GetRow()
		{
			return CurrentRow;
		}

		public int GetRowsPerPage()
		{
			return RowsPerPage;
		}

		/// <summary>
		/// rows must be positive. ColumnWidth is not recomputed here.
		/// </summary>
		public void SetRowsPerPage(int rows)
		{
			RowsPerPage = rows;
			RowHeight = Height / RowsPerPage;
		}
		#endregion

		public void ShowOptions()
		{
			if(MPPCalendar != null)
			{
				if(MPPCalendar.SetCalendar())
					Refresh();
			}	
		}
	}
}
