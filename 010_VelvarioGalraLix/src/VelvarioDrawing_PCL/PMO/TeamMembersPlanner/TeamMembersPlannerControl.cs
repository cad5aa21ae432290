using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValdeTra.Mpp;
using VelvarioDrawing_PCL.PMO.TeamMembersPlanner.Models;
using VelvarioDrawing_PCL.PseudoDrawing;
using VelvarioDrawing_PCL.PseudoInteractions;

namespace VelvarioDrawing_PCL.PMO.TeamMembersPlanner
{
    /// <summary>
    /// The team members planner, drawn through the portable graphics: a timescale across the
    /// top, and for each team member a name line and the bars of the member's assignments on a
    /// timeline that scrolls by days. A bar can be selected, and while the planner is editable,
    /// dragged to move its task or a task added on a date. The host forwards input and paints
    /// when asked to.
    /// </summary>
    public class TeamMembersPlannerControl
    {
        public const int TimescaleHeight = 20;
        public const int NameLineHeight = 20;
        public const int NameColumnWidth = 150;

        private static readonly Color HeaderColor = Color.FromArgb(240, 240, 240);
        private static readonly Color BarColor = Color.FromArgb(139, 176, 224);
        private static readonly Color SelectedBarColor = Color.FromArgb(64, 112, 184);

        private TeamMemberItem[] teamMembers = new TeamMemberItem[0];
        private AssignmentItem selectedAssignment;
        private AssignmentItem hoveredAssignment;
        private AssignmentItem draggedAssignment;
        private int dragStartX;
        private int dragDays;
        private DateTime contextDate;

        public delegate void RefreshScreenControllerDelegate(bool newItems, bool preserveScroll);

        public class TaskAddedEventArgs : EventArgs
        {
            public TaskAddedEventArgs(Task newTask)
            {
                NewTask = newTask;
            }

            public Task NewTask { get; }
        }

        /// <summary>
        /// A field of a task is changed from the planner (raised before and after the change).
        /// </summary>
        public class TaskEditEventArgs : EventArgs
        {
            public TaskEditEventArgs(Task task, int fieldId)
            {
                Task = task;
                FieldId = fieldId;
            }

            public Task Task { get; }

            public int FieldId { get; }
        }

        public TeamMembersPlannerControl()
        {
            HScrollBar.ValueChanged += (sender, e) => OnInvalidate?.Invoke();
        }

        public Action OnInvalidate;

        public Action<Rectangle> OnInvalidateRect;

        public event EventHandler OnCursorChanged;

        public Action<string, int, int> ShowToolTip;

        public Action HideToolTip;

        /// <summary>
        /// Asked after the planner changed tasks, so the host builds its items again.
        /// </summary>
        public RefreshScreenControllerDelegate RefreshScreenController;

        public Action ShowContextMenu;

        public event EventHandler<TaskAddedEventArgs> TaskAdded;

        public event EventHandler<TaskEditEventArgs> BeforeTaskEdited;

        public event EventHandler<TaskEditEventArgs> TaskEdited;

        public event EventHandler SelectedAssignmentChanged;

        public ViewData View { get; set; }

        public Size Size { get; set; }

        public Cursor Cursor { get; private set; } = Cursor.Default;

        /// <summary>
        /// Whether bars can be moved and tasks added.
        /// </summary>
        public bool Editable { get; set; }

        /// <summary>
        /// The horizontal position, in days from StartDate.
        /// </summary>
        public ScrollBar HScrollBar { get; } = new ScrollBar();

        /// <summary>
        /// How far the rows are moved up (a negative number) by the host's vertical scroll bar.
        /// </summary>
        public int VScrollOffsetY { get; set; }

        public DateTime StartDate { get; private set; } = DateTime.Today;

        public DateTime FinishDate { get; private set; } = DateTime.Today;

        /// <summary>
        /// The date at the left side of the timeline.
        /// </summary>
        public DateTime CurrentDate => StartDate.AddDays(HScrollBar.Value);

        public AssignmentItem SelectedAssignment
        {
            get => selectedAssignment;
            private set
            {
                if (value == selectedAssignment)
                {
                    return;
                }
                selectedAssignment = value;
                SelectedAssignmentChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private int BarHeight => View.TPLayout.BarHeightTeamPlanner;

        private int DayWidth => GanttUnit.DayWidth(View.Timescale.ShowBottomTier ? View.Timescale.BottomTier.Units : View.Timescale.MiddleTier.Units);

        /// <summary>
        /// Shows the members' assignments in the view's file. The timeline runs from a month
        /// before the earliest start (or the project's start) to three months after the latest
        /// finish (or the project's finish).
        /// </summary>
        public void Init(ViewData view, TeamMemberItem[] items)
        {
            View = view;
            teamMembers = items ?? new TeamMemberItem[0];
            selectedAssignment = null;
            MPPFile file = view.ParentFile;
            List<ResourceAssignment> assignments = file.GetAllAssignments();
            DateTime first = file.ProjectHeader.StartDate;
            DateTime last = file.ProjectHeader.FinishDate > first ? file.ProjectHeader.FinishDate : first;
            foreach (TeamMemberItem member in teamMembers)
            {
                member.Assignments.Clear();
                foreach (ResourceAssignment assignment in assignments.Where(a => a.Resource != null && a.Resource.UniqueID == member.Resource.UniqueID).OrderBy(a => a.Start.Date))
                {
                    member.Assignments.Add(new AssignmentItem(assignment));
                    first = assignment.Start.Date < first ? assignment.Start.Date : first;
                    last = assignment.Finish.Date > last ? assignment.Finish.Date : last;
                }
                PlaceOnLines(member);
            }
            StartDate = first.Date.AddMonths(-1);
            FinishDate = last.Date.AddMonths(3);
            bool raiseEvents = HScrollBar.RaiseEvents;
            HScrollBar.RaiseEvents = false;
            HScrollBar.Minimum = 0;
            HScrollBar.Maximum = (int)(FinishDate - StartDate).TotalDays;
            HScrollBar.Value = 0;
            HScrollBar.RaiseEvents = raiseEvents;
            OnInvalidate?.Invoke();
        }

        /// <summary>
        /// Puts each bar on the first line where it overlaps no other bar.
        /// </summary>
        private static void PlaceOnLines(TeamMemberItem member)
        {
            var lineEnds = new List<DateTime>();
            foreach (AssignmentItem item in member.Assignments)
            {
                int line = lineEnds.FindIndex(end => end <= item.ResourceAssignment.Start.Date);
                if (line < 0)
                {
                    line = lineEnds.Count;
                    lineEnds.Add(item.ResourceAssignment.Finish.Date);
                }
                else
                {
                    lineEnds[line] = item.ResourceAssignment.Finish.Date;
                }
                item.Line = line;
            }
            member.Lines = Math.Max(1, lineEnds.Count);
        }

        public void ScrollToDate(DateTime date)
        {
            HScrollBar.Value = (int)Math.Floor((date.Date - StartDate).TotalDays);
        }

        /// <summary>
        /// Whether the date is on the timeline's visible part.
        /// </summary>
        public bool IsVisible(DateTime date)
        {
            int visibleDays = Math.Max(0, Size.Width - NameColumnWidth) / DayWidth;
            return date >= CurrentDate && date < CurrentDate.AddDays(visibleDays);
        }

        private int DateToX(DateTime date)
        {
            return NameColumnWidth + (int)Math.Round((date - CurrentDate).TotalDays * DayWidth);
        }

        private DateTime XToDate(int x)
        {
            return CurrentDate.AddDays(Math.Floor((double)(x - NameColumnWidth) / DayWidth));
        }

        #region Drawing

        public void Draw(IGraphics g)
        {
            Rectangle area = g.ClipBounds;
            g.FillRectangle(Color.White, area);
            if (View == null)
            {
                return;
            }
            int y = TimescaleHeight + VScrollOffsetY;
            foreach (TeamMemberItem member in teamMembers)
            {
                g.FillRectangle(HeaderColor, new Rectangle(0, y, area.Width, NameLineHeight));
                g.DrawString(member.Resource.Name, 8f, true, Color.Black, new Rectangle(4, y, NameColumnWidth - 8, NameLineHeight), TextAlignment.Near);
                g.DrawLine(Color.LightGray, 0, y + NameLineHeight - 1, area.Width, y + NameLineHeight - 1);
                int top = y + NameLineHeight;
                foreach (AssignmentItem item in member.Assignments)
                {
                    DrawBar(g, item, top + item.Line * BarHeight);
                }
                y = top + member.Lines * BarHeight;
                g.DrawLine(Color.Gray, 0, y - 1, area.Width, y - 1);
            }
            g.DrawLine(Color.LightGray, NameColumnWidth - 1, TimescaleHeight, NameColumnWidth - 1, area.Height);
            DrawTimescale(g, area.Width);
        }

        private void DrawBar(IGraphics g, AssignmentItem item, int top)
        {
            int days = item == draggedAssignment ? dragDays : 0;
            int left = Math.Max(NameColumnWidth, DateToX(item.ResourceAssignment.Start.Date.AddDays(days)));
            int right = DateToX(item.ResourceAssignment.Finish.Date.AddDays(days));
            var bounds = new Rectangle(left, top + 3, Math.Max(2, right - left), BarHeight - 6);
            item.Bounds = right > NameColumnWidth ? bounds : new Rectangle();
            if (right <= NameColumnWidth)
            {
                return;
            }
            g.FillRectangle(item == selectedAssignment ? SelectedBarColor : BarColor, bounds);
            g.DrawRectangle(SelectedBarColor, bounds);
            g.DrawString(item.ResourceAssignment.Task.Name, 7.5f, false, item == selectedAssignment ? Color.White : Color.Black, bounds, TextAlignment.Near);
        }

        /// <summary>
        /// One line of dates: the day of month under each day wide enough for it, the month's
        /// name at its first day.
        /// </summary>
        private void DrawTimescale(IGraphics g, int width)
        {
            g.FillRectangle(HeaderColor, new Rectangle(0, 0, width, TimescaleHeight));
            for (DateTime day = CurrentDate; DateToX(day) < width; day = day.AddDays(1))
            {
                int x = DateToX(day);
                if (day.Day == 1 || DayWidth >= 16)
                {
                    g.DrawLine(Color.LightGray, x, 0, x, TimescaleHeight);
                }
                if (day.Day == 1 && DayWidth < 16)
                {
                    g.DrawString(day.ToString("MMM yyyy", CultureInfo.CurrentCulture), 7.5f, false, Color.Black, new Rectangle(x + 2, 0, 30 * DayWidth, TimescaleHeight), TextAlignment.Near);
                }
                else if (DayWidth >= 16)
                {
                    g.DrawString(day.Day.ToString(CultureInfo.CurrentCulture), 7.5f, day.Day == 1, Color.Black, new Rectangle(x, 0, DayWidth, TimescaleHeight), TextAlignment.Center);
                }
            }
            g.FillRectangle(HeaderColor, new Rectangle(0, 0, NameColumnWidth, TimescaleHeight));
            g.DrawLine(Color.Gray, 0, TimescaleHeight - 1, width, TimescaleHeight - 1);
        }

        #endregion

        #region Input

        private AssignmentItem GetAssignmentAt(int x, int y)
        {
            return teamMembers.SelectMany(member => member.Assignments).LastOrDefault(item => item.Bounds.Contains(x, y));
        }

        public void OnMouseDown(MouseEventArgs e)
        {
            AssignmentItem item = GetAssignmentAt(e.X, e.Y);
            if (e.Button == MouseButtons.Left || item != null)
            {
                SelectedAssignment = item;
            }
            if (e.Button == MouseButtons.Left && item != null && Editable)
            {
                draggedAssignment = item;
                dragStartX = e.X;
                dragDays = 0;
            }
            else if (e.Button == MouseButtons.Right && e.X >= NameColumnWidth && e.Y >= TimescaleHeight)
            {
                contextDate = XToDate(e.X);
                ShowContextMenu?.Invoke();
            }
            OnInvalidate?.Invoke();
        }

        public void OnMouseMove(MouseEventArgs e)
        {
            if (draggedAssignment != null)
            {
                int days = (int)Math.Round((double)(e.X - dragStartX) / DayWidth);
                if (days != dragDays)
                {
                    dragDays = days;
                    OnInvalidate?.Invoke();
                }
                return;
            }
            AssignmentItem item = GetAssignmentAt(e.X, e.Y);
            if (item != hoveredAssignment)
            {
                hoveredAssignment = item;
                if (item == null)
                {
                    HideToolTip?.Invoke();
                }
                else
                {
                    ResourceAssignment assignment = item.ResourceAssignment;
                    ShowToolTip?.Invoke(assignment.Task.Name + "\n" + assignment.Start.Date.ToShortDateString() + " - " + assignment.Finish.Date.ToShortDateString(), e.X, e.Y);
                }
            }
            SetCursor(item != null && Editable ? Cursor.Moving : Cursor.Default);
        }

        /// <summary>
        /// A dragged bar moves its task by the days it was dragged.
        /// </summary>
        public void OnMouseUp(MouseEventArgs e)
        {
            AssignmentItem item = draggedAssignment;
            int days = dragDays;
            draggedAssignment = null;
            dragDays = 0;
            if (item == null || days == 0)
            {
                OnInvalidate?.Invoke();
                return;
            }
            Task task = item.ResourceAssignment.Task;
            BeforeTaskEdited?.Invoke(this, new TaskEditEventArgs(task, 35));
            task.SetField(35, task.Start.Date.AddDays(days).ToString(CultureInfo.CurrentCulture));
            TaskEdited?.Invoke(this, new TaskEditEventArgs(task, 35));
            RefreshScreenController?.Invoke(true, true);
        }

        /// <summary>
        /// A double click on the timeline away from the bars adds a task on that date.
        /// </summary>
        public void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (e.X < NameColumnWidth || e.Y < TimescaleHeight || GetAssignmentAt(e.X, e.Y) != null)
            {
                return;
            }
            contextDate = XToDate(e.X);
            AddTask();
        }

        /// <summary>
        /// Adds a task to the file that starts on the date the menu or double click was on (the
        /// timeline's left date otherwise); the host assigns it.
        /// </summary>
        public void AddTask()
        {
            if (!Editable || View == null)
            {
                return;
            }
            DateTime date = contextDate == default(DateTime) ? CurrentDate : contextDate;
            Task task = View.InsertTask(View.ParentFile.AllTasks.Count);
            task.SetField(35, date.ToString(CultureInfo.CurrentCulture));
            contextDate = default(DateTime);
            TaskAdded?.Invoke(this, new TaskAddedEventArgs(task));
            RefreshScreenController?.Invoke(true, true);
        }

        private void SetCursor(Cursor cursor)
        {
            if (cursor == Cursor)
            {
                return;
            }
            Cursor = cursor;
            OnCursorChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
