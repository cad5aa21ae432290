/*
 * Lays out a project's tasks on a week-by-week calendar grid, then draws them and hit-tests mouse
 * positions against them. The constructor first fixes a date range aligned to whole weeks. Gen
 * then cuts every shown task into one segment per week it touches and stores the segments in
 * WeekTasks. GetSubRow gives each task one sub-row, and it records the task's span in days from
 * StartDate in Order. DrawWeekTasks paints a week from WeekTasks, while SelectTask and
 * GetTaskIdByDateAndSubRow search Order. Selection is shared state: SelectTask stores only
 * mSelectedID, and DrawWeekTasks fills SelectedTask when it paints the matching bar, so
 * ShowTaskInfo and ShowNotes act only after a repaint.
 */
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Sources.Forms;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using Mpp = ValdeTra.Mpp;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Screens.Calendar
{
    public class CalendarMPP
    {
        /// <summary>
        /// ID of the selected task, or -1 when nothing is selected; it is compared with CTask.ID
        /// and SR.ID.
        /// </summary>
        private int mSelectedID;

        public int SelectedID
        {
            get { return mSelectedID; }
            set { mSelectedID = value; }
        }

        /// <summary>
        /// Widens StartDate and FinishDate so that every task in Tasks falls inside them. A start
        /// whose Ticks is 0 (DateTime.MinValue) is skipped, so an unset start can't pull the range
        /// back to year 1. Both bounds keep only the date part of the task's time.
        /// </summary>
        private void RecalculateStartFinish()
        {
            foreach (Mpp.Task task in Tasks)
            {
                if (StartDate.Ticks > task.Start.Ticks && task.Start.Ticks > 0)
                {
                    StartDate = task.Start.Date;
                }
                if (FinishDate.Ticks < task.Finish.Ticks)
                {
                    FinishDate = task.Finish.Date;
                }
            }
        }

        /// <summary>
        /// Wraps SelectedTask in a new list that holds one element, or none when nothing is
        /// selected; a fresh list is built on each read.
        /// </summary>
        public ValdeTra.Support.Collections.ArrayList selectedTask
        {
            get
            {
                var tasks = new ValdeTra.Support.Collections.ArrayList();

                if (SelectedTask != null)
                {
                    tasks.Add(SelectedTask);
                }

                return tasks;
            }
        }

        /// <summary>
        /// Set by DrawWeekTasks when it paints the bar whose ID equals mSelectedID, and cleared by
        /// SelectTask on a miss.
        /// </summary>
        public Mpp.Task SelectedTask;

        private Mpp.MPPFile mFile;
        /// <summary>
        /// Every task handed in, which Gen filters and lays out.
        /// </summary>
        private ValdeTra.Support.Collections.ArrayList Tasks;
        /// <summary>
        /// Calendar used by GetDistance and WorkingDay; SetCalendar can replace it.
        /// </summary>
        private Mpp.MPXCalendar MCalendar;
        public CalendarTable Table;
        /// <summary>
        /// One list of CTask segments per week, indexed by week number from StartDate; a slot stays
        /// null when no segment falls in that week.
        /// </summary>
        private ValdeTra.Support.Collections.ArrayList[] WeekTasks;
        /// <summary>
        /// One entry per sub-row, each a list of SR intervals measured in days from StartDate.
        /// GetSubRow fills it, and the hit-test methods read it by sub-row index.
        /// </summary>
        private ValdeTra.Support.Collections.ArrayList Order;
        /// <summary>
        /// True when the project calendar matches a standard calendar; GetDistance then uses fixed
        /// working hours instead of the calendar.
        /// </summary>
        internal bool HoursAsStandard;

        private DateTime StartDate;
        private DateTime FinishDate;

        private int Weeks;

        /// <summary>
        /// Order matters here: StartDate must be final before Gen runs, because GetWeek,
        /// GetWeekStart and the size of WeekTasks all depend on it.
        /// </summary>
        public CalendarMPP(Mpp.MPPFile mPPFile, ValdeTra.Support.Collections.ArrayList allTasks)
        {
            mFile = mPPFile;
            Tasks = allTasks;

            MCalendar = mFile.GetProjectCalendar();

            StartDate = mFile.EarliestStart;
            FinishDate = mFile.ProjectHeader.FinishDate;

            var tmpCalendar = new Mpp.MPXCalendar(mPPFile);
            tmpCalendar.SetStandard();

            // SameCalendar is checked against a fresh calendar set by SetStandard, so
            // HoursAsStandard is false when there is no project calendar.
            if (MCalendar != null && MCalendar.SameCalendar(tmpCalendar))
            {
                HoursAsStandard = true;
            }

            // With no usable project dates the range collapses to today, and
            // RecalculateStartFinish can still widen it from the tasks.
            if (StartDate == DateTime.MinValue || FinishDate == DateTime.MinValue)
            {
                StartDate = DateTime.Today;
                FinishDate = StartDate;
            }

            RecalculateStartFinish();

            // Moves StartDate back to the first day of its week and to midnight, so each week
            // index covers whole days from the week start.
            StartDate = StartDate.AddDays(-1 * ShiftedDayOfWeek(StartDate));
            StartDate = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, 0, 0, 0, 0);

            // Moves FinishDate forward to the last day of its week. For example, if StartDate
            // lands on a week start and FinishDate on day 6 of the following week, Subtract gives
            // 13 days, 13 / 7 = 1, and Weeks becomes 2.
            FinishDate = FinishDate.AddDays((-1 * ShiftedDayOfWeek(FinishDate)) + 6);

            Weeks = FinishDate.Subtract(StartDate).Days / 7 + 1;

            WeekTasks = new ValdeTra.Support.Collections.ArrayList[Weeks];
            Order = new ValdeTra.Support.Collections.ArrayList();

            Gen(Tasks);

            format = new StringFormat();
            format.Trimming = StringTrimming.Character;
            format.Alignment = StringAlignment.Center;

            // -1 means no selection.
            mSelectedID = -1;
        }

        /// <summary>
        /// Gives the position of a date within a week that begins on the project's WeekStartDay. It
        /// reads the open file through Global.app, not mFile, and returns 0 when no file is open.
        /// With WeekStartDay 1, a Wednesday (3) gives (3 + 6) % 7 = 2 and a Sunday (0) gives 6.
        /// </summary>
        public int ShiftedDayOfWeek(DateTime date)
        {
            if (!Global.app.mppIsOpen)
            {
                return 0;
            }

            return ((int)date.DayOfWeek + (7 - Global.app.mFile.ProjectHeader.WeekStartDay)) % 7;
        }

        /// <summary>
        /// Builds the per-week segments. It skips loaded subprojects, hidden bars, null tasks, and
        /// summary tasks other than the project summary (UniqueID 0) when the header says to show
        /// it. Tasks whose start falls outside the grid are skipped as well.
        /// </summary>
        private void Gen(ValdeTra.Support.Collections.ArrayList Tasks)
        {
            foreach (ValdeTra.Mpp.Task task in Tasks)
            {
                if (task.IsSubproject && task.IsSubprojectLoaded)
                {
                    continue;
                }

                if (task.HideBar)
                {
                    continue;
                }

                if (task.Summary.Bool && !(task.UniqueID == 0 && mFile.ProjectHeader.ShowProjectSummaryTask))
                {
                    continue;
                }

                if (task.IsNull)
                {
                    continue;
                }

                var cTask = new CTask();
                cTask.MPPTask = task;

                var week = GetWeek(cTask.MPPTask.Start.Date);
                DateTime weekStart = GetWeekStart(week);

                if (week == -1 || week >= WeekTasks.Length)
                {
                    continue;
                }

                cTask.ID = task.ID;

                TaskType type;

                // Type precedence is project summary, then milestone, then split. SetSplits runs
                // only when the first two checks fail, so Splits is filled only for tasks that
                // reach that branch.
                if (task.UniqueID == 0)
                {
                    type = TaskType.ProjectSummary;
                }
                else if (task.Milestone.Bool)
                {
                    type = TaskType.Milestone;
                }
                else if (SetSplits(cTask))
                {
                    type = TaskType.Split;
                }
                else
                {
                    type = TaskType.Normal;
                }

                cTask.Type = type;

                // A milestone takes one whole day from the date of its start. Other tasks use
                // GetDistance, so their Start and Finish carry fractions of a day.
                if (cTask.MPPTask.Milestone.Bool)
                {
                    cTask.Start = cTask.MPPTask.Start.Date.Subtract(weekStart).Days;
                    cTask.Duration = 1;
                    cTask.Finish = cTask.Start + cTask.Duration;
                }
                else
                {
                    cTask.Start = GetDistance(weekStart, cTask.MPPTask.Start.Date);
                    cTask.Finish = GetDistance(weekStart, cTask.MPPTask.Finish.Date);

                    // Start and Finish are measured from this week's start, so Finish can be
                    // beyond 7. Duration is clipped at the end of the week: Start 2.5 and Finish
                    // 9.25 give Duration 4.5.
                    cTask.Duration = ((cTask.Finish <= 7) ? cTask.Finish : 7) - cTask.Start;
                }

                // The sub-row is chosen once for the whole task span and then reused for every
                // later week's segment, so a task stays on the same row across weeks.
                cTask.SubRow = GetSubRow(cTask.Start, cTask.Finish, week, cTask);

                if (WeekTasks[week] == null)
                {
                    WeekTasks[week] = new ValdeTra.Support.Collections.ArrayList();
                }

                WeekTasks[week].Add(cTask);

                // Each pass adds the part of the task that spills into the next week, starting at
                // day 0. Continuing the example above, f = 2.25 adds a segment with Finish and
                // Duration 2.25, and then f = -4.75 ends the loop.
                for (var f = cTask.Finish - 7; f > 0; f -= 7)
                {
                    var newTask = new CTask();
                    ++week;

                    if (WeekTasks[week] == null)
                    {
                        WeekTasks[week] = new ValdeTra.Support.Collections.ArrayList();
                    }

                    newTask.MPPTask = cTask.MPPTask;
                    newTask.Start = 0;
                    newTask.Finish = f;
                    newTask.Duration = ((newTask.Finish <= 7) ? newTask.Finish : 7) - newTask.Start;
                    newTask.SubRow = cTask.SubRow;
                    newTask.Type = cTask.Type;
                    newTask.Splits = cTask.Splits;
                    newTask.ID = cTask.ID;
                    WeekTasks[week].Add(newTask);
                }
            }
        }

        /// <summary>
        /// One drawn segment of a task within a single week, with Start, Finish and Duration in
        /// days from that week's start.
        /// </summary>
        private class CTask
        {
            public ValdeTra.Mpp.Task MPPTask;
            public double Start;
            public double Finish;
            public double Duration;
            public int ID;
            public TaskType Type;
            public ValdeTra.Support.Collections.ArrayList Splits;
            public int SubRow;
        }

        /// <summary>
        /// Occupied interval in one sub-row of Order, in days from StartDate, tied back to its task
        /// by ID and task.
        /// </summary>
        public class SR
        {
            public double Start;
            public double Finish;
            public int SubRow;
            public int ID;
            public Mpp.Task task;
        }

        /// <summary>
        /// One split piece falling in Week, with offsets in days from that week's start, built like
        /// the segments in Gen.
        /// </summary>
        public class Split
        {
            public int Week;
            public double Start;
            public double Finish;
            public double Duration;
        }

        /// <summary>
        /// Returns -1 for dates before StartDate, otherwise the count of whole days divided by 7,
        /// so the time of day is dropped.
        /// </summary>
        public int GetWeek(DateTime date)
        {
            if (date < StartDate)
            {
                return -1;
            }

            return date.Subtract(StartDate).Days / 7;
        }

        /// <summary>
        /// Returns midnight of the first day of the given week.
        /// </summary>
        public DateTime GetWeekStart(int week)
        {
            var date = StartDate.AddDays(week * 7);

            date = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, 0);

            return date;
        }

        /// <summary>
        /// First-fit placement. The week-relative span becomes days from StartDate, and the task
        /// goes into the first row of Order that has no overlapping interval; if no row fits, a new
        /// row is added. A span of 3 to 5 fits beside 0 to 3, because touching ends count as free.
        /// </summary>
        private int GetSubRow(double Start, double Finish, int Week, CTask cTask)
        {
            int? subrow = null;
            int i = 0;

            var start = Start + (Week * 7);
            var finish = Finish + (Week * 7);

            foreach (ValdeTra.Support.Collections.ArrayList srs in Order)
            {
                var drawable = true;

                foreach (SR sr in srs)
                {
                    // This is an overlap test written as start < other finish and finish > other
                    // start. Every interval in the row is checked, even after a clash is found.
                    if (start < sr.Finish && !(finish <= sr.Start))
                    {
                        drawable = false;
                    }
                }

                if (drawable)
                {
                    SR sr = new SR();
                    sr.Start = start;
                    sr.Finish = finish;
                    sr.SubRow = i;
                    sr.ID = cTask.ID;
                    sr.task = cTask.MPPTask;

                    srs.Add(sr);

                    subrow = i;
                    break;
                }

                ++i;
            }

            // No existing row fitted, so i now equals Order.Count, and the new row takes that
            // index.
            if (subrow == null)
            {
                ValdeTra.Support.Collections.ArrayList srs = new ValdeTra.Support.Collections.ArrayList();

                SR sr = new SR();
                sr.Start = start;
                sr.Finish = finish;
                sr.SubRow = i;
                sr.ID = cTask.ID;
                sr.task = cTask.MPPTask;

                srs.Add(sr);
                Order.Add(srs);

                subrow = i;
            }

            return (int)subrow;
        }

        /// <summary>
        /// Whole days from start to date, plus the part of date's day that counts. With a custom
        /// calendar it adds hour / 24 only when the calendar's Days entry for that weekday is above
        /// 0. Minutes are ignored in both branches.
        /// </summary>
        public double GetDistance(DateTime start, DateTime date)
        {
            double d = date.Subtract(start).Days;
            double amt;

            if (MCalendar != null && !HoursAsStandard)
            {
                var day = (int)date.DayOfWeek;

                if (MCalendar.Days[day] > 0)
                {
                    d += (double)date.Hour / 24;
                }
            }
            else
            {
                // assume 8 to 12 and 13 to 17 as working hours

                amt = ((date.Hour - 8) < 4) ? ((date.Hour - 8) > 0 ? (date.Hour - 8) : 0) : 4;
                // Hours inside 8 to 12 and 13 to 17 are counted out of 8. Hour 15 gives 4 + 2 = 6
                // and adds 0.75; hour 10 adds 0.25; hour 17 or later adds 1.
                amt += ((date.Hour - 13) < 4) ? ((date.Hour - 13) > 0 ? (date.Hour - 13) : 0) : 4;

                d += amt / 8;
            }

            return d;
        }

        /// <summary>
        /// Collects every project split whose TaskId equals this task's UniqueID into cTask.Splits,
        /// cutting each at week boundaries. Returns true only if at least one split was found; ret
        /// is set when the list is first created.
        /// </summary>
        private bool SetSplits(CTask cTask)
        {
            bool ret = false;

            for (int i = 0; i < mFile.TaskSplits.Count; ++i)
            {
                int week;
                Mpp.MPXTaskSplit taskSplit = mFile.TaskSplits[i];

                if (taskSplit.TaskId == cTask.MPPTask.UniqueID)
                {
                    if (cTask.Splits == null)
                    {
                        cTask.Splits = new ValdeTra.Support.Collections.ArrayList();
                        ret = true;
                    }

                    var split = new Split();

                    week = GetWeek(taskSplit.Start);
                    split.Week = week;
                    split.Start = GetDistance(GetWeekStart(split.Week), taskSplit.Start);
                    split.Finish = GetDistance(GetWeekStart(split.Week), taskSplit.Finish);
                    split.Duration = ((split.Finish <= 7) ? split.Finish : 7) - split.Start;

                    cTask.Splits.Add(split);

                    for (var f = split.Finish - 7; f > 0; f -= 7)
                    {
                        var newSplit = new Split();
                        ++week;

                        newSplit.Week = week;
                        newSplit.Start = 0;
                        newSplit.Finish = f;
                        newSplit.Duration = ((newSplit.Finish <= 7) ? newSplit.Finish : 7) - newSplit.Start;

                        cTask.Splits.Add(newSplit);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Hit-tests a click. The day position is date's days from StartDate plus xOffset, and the
        /// first interval in the given sub-row that contains it, ends included, wins. On a hit only
        /// mSelectedID is set; SelectedTask is cleared only on a miss.
        /// </summary>
        public bool SelectTask(DateTime date, int subRow, double xOffset)
        {
            bool ret = false;

            var week = GetWeek(date);
            mSelectedID = -1;

            if (week != -1)
            {
                // date is in weeks

                var d = (week * 7) + xOffset + date.Subtract(GetWeekStart(week)).Days;

                if (subRow < Order.Count)
                {
                    foreach (SR sr in (ValdeTra.Support.Collections.ArrayList)Order[subRow])
                    {
                        if (sr.Start <= d && sr.Finish >= d)
                        {
                            mSelectedID = sr.ID;
                            ret = true;
                            break;
                        }
                    }
                }
            }

            if (!ret)
            {
                SelectedTask = null;
            }

            return ret;
        }

        /// <summary>
        /// Uses the same hit test as SelectTask, and also sets the table's cursor and drag and
        /// resize state for the interval under the pointer. Returns the matched ID, or -1 after
        /// resetting the cursor.
        /// </summary>
        public int GetTaskIdByDateAndSubRow(DateTime date, int subRow, double xOffset)
        {
            int week = GetWeek(date);

            if (week != -1)
            {
                // date is in weeks

                double d = (week * 7) + xOffset + date.Subtract(GetWeekStart(week)).Days;

                // Have pointer resize task durations.

                if (subRow < Order.Count)
                {
                    foreach (SR sr in (ValdeTra.Support.Collections.ArrayList)Order[subRow])
                    {
                        if (sr.Start <= d && sr.Finish >= d)
                        {
                            var task = sr.task;

                            #region Check for Resize
                            // A fixed task, or an interval with no task, can be neither dragged
                            // nor resized, and the cursor is left as it is.
                            if ((task == null) || task.IsFixed)
                            {
                                Table.CanResize = false;
                                Table.draggingState = CalendarTable.DraggingState.CANNOT_DRAG;
                                Table.resizingState = CalendarTable.ResizingState.CANNOT_RESIZE;
                            }// Check if can resize to left.
                            else if ((sr.Finish - d) <= 0.02 && !(Boolean)task.Milestone)
                            {
                                // The pointer is within 0.02 of a day of the interval's finish on
                                // a non-milestone task, so the resize cursor is shown.
                                Table.Cursor = Table.ResizeCursor;
                                Table.CanResize = true;
                                Table.draggingState = CalendarTable.DraggingState.CANNOT_DRAG;
                            }
                            else
                            {
                                // Anywhere else inside the bar offers a move rather than a resize.
                                Table.Cursor = Table.MoveCursor;
                                Table.resizingState = CalendarTable.ResizingState.CANNOT_RESIZE;
                                Table.CanResize = false;
                            }
                            #endregion

                            return sr.ID;
                        }
                    }
                }
            }

            Table.Cursor = Cursors.Default;
            Table.resizingState = CalendarTable.ResizingState.CANNOT_RESIZE;
            Table.CanResize = false;

            return -1;
        }

        public void SetNotSelected()
        {
            mSelectedID = -1;
        }

        /// <summary>
        /// Opens the task dialog only when both the selected ID and SelectedTask are set. Tasks not
        /// marked recurring, or marked recurring but with no RecurringTask, get TaskInfo; the
        /// others get RecurringTaskInformation.
        /// </summary>
        public void ShowTaskInfo()
        {
            if (mSelectedID != -1 && SelectedTask != null)
            {
                if (SelectedTask.Recurring == null || !SelectedTask.Recurring || SelectedTask.RecurringTask == null)
                {
                    using (TaskInfo task = new TaskInfo(SelectedTask))
                    {
                        task.ShowDialog();

                        // In HPPMode an accepted dialog rebuilds and repaints the table and clears
                        // the selection.
                        if (Global.HPPMode && (task.DialogResult == DialogResult.OK))
                        {
                            Table.Process(Global.app.mFile);
                            Table.Invalidate();
                            SelectedTask = null;
                            SelectedID = -1;
                        }
                    }
                }
                else
                {
                    var recurringTask = new RecurringTaskInformation(SelectedTask, true);
                    recurringTask.ShowDialog();
                    recurringTask.Dispose();
                }
            }
        }

        public void ShowNotes()
        {
            if (mSelectedID != -1 && SelectedTask != null)
            {
                using (TaskInfo task = new TaskInfo(SelectedTask, TaskInfoEnum.Notes, false))
                {
                    task.ShowDialog();
                }
            }
        }

        /// <summary>
        /// True when a selection ID is set and DrawWeekTasks has resolved it to SelectedTask.
        /// </summary>
        public bool HasInfo()
        {
            return (mSelectedID != -1 && SelectedTask != null);
        }

        /// <summary>
        /// Also requires the selected task's Notes to be a non-empty string.
        /// </summary>
        public bool HasNotes()
        {
            return (mSelectedID != -1 && SelectedTask != null && SelectedTask.Notes != "");
        }

        /// <summary>
        /// Lets the user pick another calendar. MCalendar is replaced, and true returned, only when
        /// the dialog is accepted with a calendar other than the current one. WeekTasks and Order
        /// are left as they were built.
        /// </summary>
        public bool SetCalendar()
        {
            bool selCal = false;

            using (var calendarTimescale = new CalendarTimescale(mFile.Calendars, mFile.GetProjectCalendar().UniqueID, MCalendar.UniqueID))
            {
                if (calendarTimescale.ShowDialog() == DialogResult.OK)
                {
                    if (calendarTimescale.SelectedCalendar != MCalendar.UniqueID)
                    {
                        MCalendar = mFile.getCalendarByUniqueID(calendarTimescale.SelectedCalendar);
                        selCal = true;
                    }
                }
            }

            return selCal;
        }

        public bool WorkingDay(DateTime date)
        {
            return MCalendar.isWorkingDate(date);
        }

        /// <summary>
        /// format is set up in the constructor. font is reassigned on each bar drawn and reused for
        /// the overflow marker.
        /// </summary>
        StringFormat format;
        Font font;
        /// <summary>
        /// Paints one week's segments at the given origin, then marks the days whose tasks don't
        /// fit in the row. Highlighted tasks use bar style 5's colour and text style 0's colour
        /// when the view defines them, and blue and white otherwise.
        /// </summary>
        public void DrawWeekTasks(Graphics g, DateTime date, float RowHeight, float ColumnWidth, PointF start, Boolean printing)
        {
            SolidBrush sb;
            if (Global.app.upperView.View.BarStyles != null && Global.app.upperView.View.BarStyles.Count > 0)
            {
                sb = new SolidBrush(EltaVo.DrawShape.ScreenGantt.GetColor(((Mpp.BarStyleCalendar)Global.app.upperView.View.BarStyles[5]).Color));
            }
            else
            {
                sb = new SolidBrush(Color.Blue);
            }

            SolidBrush sBrush;
            if ((Global.app.upperView.View.TextStyles != null) &&
                (Global.app.upperView.View.TextStyles.Length != 0) &&
                (Global.app.upperView.View.TextStyles[0] != null))
            {
                sBrush = new SolidBrush(EltaVo.DrawShape.ScreenGantt.GetColor(Global.app.upperView.View.TextStyles[0].color));
            }
            else
            {
                sBrush = new SolidBrush(Color.White);
            }

            SolidBrush brush;
            bool hl;
            int week;
            bool[] containsMore = new bool[7];
            week = GetWeek(date);

            // Number of 16-pixel sub-rows that fit after 30 pixels are reserved. A RowHeight of 94
            // at scale 1 gives (94 - 30) / 16 = 4.
            int maxVisibleSubRow = (int)((RowHeight - 30) / (16 * Global.app.ScalingFactor));

            if (week >= 0 && week < WeekTasks.Length && WeekTasks[week] != null)
            {
                foreach (CTask cTask in WeekTasks[week])
                {
                    hl = cTask.MPPTask.Highlighted.Contains(Global.app.upperView.View.Name);

                    if (cTask.SubRow <= maxVisibleSubRow)
                    {
                        // x comes from the day offset times ColumnWidth. y skips one 16-pixel row
                        // and then adds one row per sub-row. The bar is 14 pixels high and 2
                        // pixels narrower than its span.
                        var rect = new RectangleF(start.X + (int)(ColumnWidth * cTask.Start), start.Y + (16 * Global.app.ScalingFactor) + (cTask.SubRow * 16 * Global.app.ScalingFactor), (int)(ColumnWidth * cTask.Duration) - 2, 14 * Global.app.ScalingFactor);
                        string s = cTask.MPPTask.Name;
                    
                        switch (cTask.Type)
                        {
                            // The project summary is drawn as centred bold text, with a line at
                            // mid-height on each side filling the space left beside the measured
                            // text.
                            case TaskType.ProjectSummary:
                                s += ", " + cTask.MPPTask.Duration.ToString(Global.lang);
                                font = new Font("Arial", 8f, FontStyle.Bold);
                                g.DrawString(s, font, Brushes.Blue, rect, format);
                                var sz = (int)g.MeasureString(s, font).Width;
                                var diff = (rect.Width - sz) / 2;
                                if (diff > 0)
                                {
                                    g.DrawLine(Pens.Black, rect.X, rect.Y + 7, rect.X + diff, rect.Y + 7);
                                    g.DrawLine(Pens.Black, rect.X + rect.Width - diff, rect.Y + 7, rect.X + rect.Width, rect.Y + 7);
                                }
                                break;

                            case TaskType.Milestone:
                                font = new Font("Arial", 8f, FontStyle.Bold);
                                brush = hl ? sb : (SolidBrush)Brushes.Black;
                                g.FillRectangle(brush, rect);
                                brush = hl ? sBrush : (SolidBrush)Brushes.White;
                                g.DrawString(s, font, brush, rect, format);
                                break;

                            case TaskType.Normal:
                                s += ", " + cTask.MPPTask.Duration.ToString(Global.lang);
                                font = new Font("Arial", 8f);
                                brush = hl ? sb : (SolidBrush)Brushes.White;
                                g.FillRectangle(brush, rect);
                                g.DrawRectangle(Pens.Blue, rect.X, rect.Y, rect.Width, rect.Height);
                                brush = hl ? sBrush : (SolidBrush)Brushes.Black;
                                g.DrawString(s, font, brush, rect, format);
                                break;

                            // A split task gets a white bar with a blue border. For each split in
                            // this week it draws blue lines at both edges and, when the gap is
                            // wider than 10 pixels, white dashes 5 pixels in from each edge over
                            // the top and bottom border. x2 is clamped to the bar's right edge.
                            case TaskType.Split:
                                s += ", " + cTask.MPPTask.Duration.ToString(Global.lang);
                                font = new Font("Arial", 8f);
                                g.FillRectangle(Brushes.White, rect);
                                g.DrawRectangle(Pens.Blue, rect.X, rect.Y, rect.Width, rect.Height);
                                var bpen = new Pen(Color.White);
                                var dashValues = new float[] { 4, 4 };
                                bpen.DashPattern = dashValues;
                                foreach (Split split in cTask.Splits)
                                {
                                    if (split.Week == week)
                                    {
                                        var x1 = start.X + (int)(ColumnWidth * split.Start) - 1;
                                        var x2 = start.X + (int)(ColumnWidth * split.Start) - 1 + (int)(split.Duration * ColumnWidth);
                                        if (x2 > rect.X + rect.Width)
                                        {
                                            x2 = rect.X + rect.Width;
                                        }
                                        g.DrawLine(Pens.Blue, x1, rect.Y, x1, rect.Y + rect.Height);
                                        g.DrawLine(Pens.Blue, x2, rect.Y, x2, rect.Y + rect.Height);
                                        if ((x2 - x1) > 10)
                                        {
                                            x1 += 5;
                                            x2 -= 5;
                                            g.DrawLine(bpen, x1, rect.Y, x2, rect.Y);
                                            g.DrawLine(bpen, x1, rect.Y + rect.Height, x2, rect.Y + rect.Height);
                                        }
                                    }
                                }

                                g.DrawString(s, font, Brushes.Black, rect, format);
                                break;
                        }

                        // Outlines the selected bar twice, except when printing. This is where
                        // SelectedTask is resolved from mSelectedID.
                        if (cTask.ID == mSelectedID && !printing)
                        {
                            g.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
                            g.DrawRectangle(Pens.Gray, rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
                            SelectedTask = cTask.MPPTask;
                        }
                    }

                    // Uses >=, so a segment on the last sub-row is both drawn and flagged. Each
                    // day column it covers, capped at column 6, is marked as having more tasks.
                    if (cTask.SubRow >= maxVisibleSubRow)
                    {
                        int x1 = (int)Math.Floor(cTask.Start);
                        int x2 = (int)Math.Floor(cTask.Finish);

                        if (x2 > 6)
                        {
                            x2 = 6;
                        }

                        for (int i = x1; i <= x2; ++i)
                        {
                            containsMore[i] = true;
                        }
                    }
                }

                // For each marked column, draws "..." and a 7-point down-arrow polygon at the
                // column's top-left.
                for (int i = 0; i < 7; ++i)
                {
                    if (containsMore[i])
                    {
                        if (font == null)
                        {
                            font = new Font("Arial", 8f);
                        }

                        var x = start.X + (int)(ColumnWidth * i);
                        var y = start.Y;
                        g.DrawString("...", font, Brushes.Black, x + 10, y + 1);

                        PointF[] triangle = new PointF[7];
                        triangle[0].X = x + 5;
                        triangle[0].Y = y + 2;

                        triangle[1].X = triangle[0].X;
                        triangle[1].Y = triangle[0].Y + 6;

                        triangle[2].X = triangle[1].X - 2;
                        triangle[2].Y = triangle[1].Y;

                        triangle[3].X = triangle[2].X + 4;
                        triangle[3].Y = triangle[2].Y + 4;

                        triangle[4].X = triangle[3].X + 4;
                        triangle[4].Y = triangle[3].Y - 4;

                        triangle[5].X = triangle[4].X - 2;
                        triangle[5].Y = triangle[4].Y;

                        triangle[6].X = triangle[5].X;
                        triangle[6].Y = triangle[5].Y - 6;

                        g.FillPolygon(Brushes.Black, triangle);
                    }
                }
            }
        }

        /// <summary>
        /// Adds each task in this week whose sub-row is at or past the visible limit to overflows,
        /// keyed by task ID. IDs already present are skipped, so a task spanning several weeks is
        /// listed once.
        /// </summary>
        public void AddOverflowForWeek(DateTime currentDate, ValdeTra.Support.Collections.SortedList overflows, float RowHeight)
        {
            var week = GetWeek(currentDate);
            var maxVisibleSubRow = (int)((RowHeight - 30) / (16 * Global.app.ScalingFactor));

            if (week >= 0 && week < WeekTasks.Length && WeekTasks[week] != null)
            {
                foreach (CTask cTask in WeekTasks[week])
                {
                    if (cTask.SubRow >= maxVisibleSubRow)
                    {
                        if (!overflows.Contains(cTask.ID))
                        {
                            var task = new OverflowTask();

                            task.ID = cTask.MPPTask.VisibleID.ToString();
                            task.Name = cTask.MPPTask.Name;
                            task.StartDate = cTask.MPPTask.Start.ToString();
                            task.FinishDate = cTask.MPPTask.Finish.ToString();

                            overflows.Add(cTask.ID, task);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Decides how DrawWeekTasks paints a segment; Gen assigns it in the order listed.
        /// </summary>
        private enum TaskType
        {
            ProjectSummary,
            Milestone,
            Normal,
            Split
        }
    }
}
