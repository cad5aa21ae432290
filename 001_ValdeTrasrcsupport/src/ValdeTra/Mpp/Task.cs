using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ValdeTra.Support.Collections;
using ValdeTra.src.util;

namespace ValdeTra.Mpp
{
    public partial class Task
    {
        internal static readonly Regex predecessorPattern = new Regex(@"^\s*(\d+)\s*(FS|SS|FF|SF)?\s*([+-].+)?$", RegexOptions.IgnoreCase);

        public Task(MPPFile file)
        {
            ParentFile = file;
            Name = string.Empty;
            Duration = new MPPDuration(file, 1, TimeUnitsEnum.Days);
            Start = new MPPDate(file, file.ProjectHeader.StartDate);
            Finish = new MPPDate(file, file.ProjectHeader.StartDate);
            PercentComplete = new MPPPercent(file, 0);
            Milestone = new MPPBool(file, false);
            Critical = new MPPBool(file, false);
            Summary = new MPPBool(file, false);
            Active = new MPPBool(file, true);
            Deadline = new MPPDate(file, DateTime.MinValue);
            BaselineStart = new MPPDate(file, DateTime.MinValue);
            BaselineFinish = new MPPDate(file, DateTime.MinValue);
            BaselineDuration = new MPPDuration(file, 0, TimeUnitsEnum.Days);
            BaselineWork = new MPPDuration(file, 0, TimeUnitsEnum.Hours);
            BaselineCost = new MPPCost(file, 0m);
            FixedCost = new MPPCost(file, 0m);
        }

        public MPPFile ParentFile { get; set; }

        /// <summary>
        /// The row number in the file; the project summary task is 0.
        /// </summary>
        public int ID { get; set; }

        public int UniqueID { get; set; }

        /// <summary>
        /// The unique ID the task is shown and looked up under; a file's tasks show their own.
        /// </summary>
        public int VisibleUniqueID => UniqueID;

        public Guid GUID { get; set; } = Guid.NewGuid();

        /// <summary>
        /// The row number in the active view, set with ID.
        /// </summary>
        public int VisibleID { get; set; }

        public string Name { get; set; }

        public int OutlineLevel { get; set; }

        public string Notes { get; set; } = string.Empty;

        public MPPDuration Duration { get; set; }

        public MPPDate Start { get; set; }

        public MPPDate Finish { get; set; }

        public MPPPercent PercentComplete { get; set; }

        public MPPBool Milestone { get; set; }

        public MPPBool Critical { get; set; }

        public MPPBool Summary { get; set; }

        public MPPBool Active { get; set; }

        public bool IsSummary => Summary.Bool;

        public string NotesText { get => notesTextSet ?? Notes; set => notesTextSet = value; }

        private string notesTextSet;

        public bool IsActive => Active.Bool;

        /// <summary>
        /// The schedule runs every task without a break.
        /// </summary>
        public bool HasSplit => false;

        public MPPTaskMode TaskMode { get; set; } = new MPPTaskMode();

        public MPPDate Deadline { get; set; }

        public MPPDate ActualStart { get => actualStartSet ?? new MPPDate(ParentFile, PercentComplete.Percent > 0 ? Start.Date : DateTime.MinValue); set => actualStartSet = value; }

        private MPPDate actualStartSet;

        public MPPDate ActualFinish { get => actualFinishSet ?? new MPPDate(ParentFile, PercentComplete.Percent >= 100 ? Finish.Date : DateTime.MinValue); set => actualFinishSet = value; }

        private MPPDate actualFinishSet;

        public MPPConstraintType ConstraintType { get => constraintType ?? new MPPConstraintType(ParentFile, StartNoEarlierThan != DateTime.MinValue ? (int)ConstraintTypeEnum.StartNoEarlierThan : (int)ConstraintTypeEnum.AsSoonAsPossible); set => constraintType = value; }

        private MPPConstraintType constraintType;

        public MPPDate ConstraintDate { get => constraintDateSet ?? new MPPDate(ParentFile, StartNoEarlierThan); set => constraintDateSet = value; }

        private MPPDate constraintDateSet;

        public MPPDate BaselineStart { get; set; }

        public MPPDate BaselineFinish { get; set; }

        public MPPDuration BaselineDuration { get; set; }

        public MPPDuration BaselineWork { get; set; }

        public MPPCost BaselineCost { get; set; }

        public MPPCost FixedCost { get; set; }

        public ArrayList ResourceAssignments => new ArrayList(ParentFile.GetAllAssignments().Where(a => a.Task == this));

        /// <summary>
        /// Set when a resource of the task works beyond its maximum units during it.
        /// </summary>
        public MPPBool Overallocated { get => overallocatedSet ?? new MPPBool(ParentFile, ParentFile.GetAllAssignments().Any(a => a.Task == this && a.Overallocated.Bool)); set => overallocatedSet = value; }

        private MPPBool overallocatedSet;

        private IEnumerable<Task> Children => ParentFile.m_allTasks.Cast<Task>().Where(t => t.ParentTask == this && t != this);

        /// <summary>
        /// The work of the assignments; a summary adds up its children's.
        /// </summary>
        public MPPDuration Work { get => workSet ?? Hours(IsSummary ? Children.Sum(c => c.Work.Duration) : ResourceAssignments.Cast<ResourceAssignment>().Sum(a => a.Work.Duration)); set => workSet = value; }

        private MPPDuration workSet;

        public MPPDuration ActualWork { get => actualWorkSet ?? Hours(Work.Duration * PercentComplete.Percent / 100); set => actualWorkSet = value; }

        private MPPDuration actualWorkSet;

        public MPPDuration RemainingWork { get => remainingWorkSet ?? Hours(Work.Duration - ActualWork.Duration); set => remainingWorkSet = value; }

        private MPPDuration remainingWorkSet;

        public MPPDuration OvertimeWork { get => overtimeWorkSet ?? Hours(0); set => overtimeWorkSet = value; }

        private MPPDuration overtimeWorkSet;

        public MPPDuration WorkVariance => Hours(Work.Duration - BaselineWork.Minutes / 60);

        public MPPPercent PercentWorkComplete { get => percentWorkCompleteSet ?? new MPPPercent(ParentFile, Work.Duration == 0 ? 0 : PercentComplete.Percent); set => percentWorkCompleteSet = value; }

        private MPPPercent percentWorkCompleteSet;

        public MPPDuration ScheduledDuration => Duration;

        public MPPDuration ActualDuration { get => actualDurationSet ?? new MPPDuration(ParentFile, Duration.Duration * PercentComplete.Percent / 100, Duration.Type); set => actualDurationSet = value; }

        private MPPDuration actualDurationSet;

        public MPPDuration RemainingDuration { get => remainingDurationSet ?? new MPPDuration(ParentFile, Duration.Duration - ActualDuration.Duration, Duration.Type); set => remainingDurationSet = value; }

        private MPPDuration remainingDurationSet;

        public MPPDuration DurationVariance => new MPPDuration(ParentFile, (Duration.Minutes - BaselineDuration.Minutes) / MPPDuration.MinutesPer(ParentFile, Duration.Type), Duration.Type);

        /// <summary>
        /// Working days from the baseline start to the start; none without a baseline.
        /// </summary>
        public MPPDuration StartVariance => Variance(BaselineStart.Date, Start.Date);

        public MPPDuration FinishVariance => Variance(BaselineFinish.Date, Finish.Date);

        /// <summary>
        /// The fixed cost and the cost of the assignments; a summary adds up its children's.
        /// </summary>
        public MPPCost Cost { get => costSet ?? new MPPCost(ParentFile, FixedCost.Cost + (IsSummary ? Children.Sum(c => c.Cost.Cost) : ParentFile.GetAllAssignments().Where(a => a.Task == this).Sum(a => a.Cost.Cost))); set => costSet = value; }

        private MPPCost costSet;

        public MPPCost ActualCost { get => actualCostSet ?? new MPPCost(ParentFile, Cost.Cost * PercentComplete.Percent / 100); set => actualCostSet = value; }

        private MPPCost actualCostSet;

        public MPPCost RemainingCost { get => remainingCostSet ?? new MPPCost(ParentFile, Cost.Cost - ActualCost.Cost); set => remainingCostSet = value; }

        private MPPCost remainingCostSet;

        public MPPCost OvertimeCost { get => overtimeCostSet ?? new MPPCost(ParentFile, 0m); set => overtimeCostSet = value; }

        private MPPCost overtimeCostSet;

        public MPPCost CostVariance => new MPPCost(ParentFile, Cost.Cost - BaselineCost.Cost);

        public string OutlineCode1 { get => outlineCode1Set ?? OutlineCode(1); set => outlineCode1Set = value; }

        private string outlineCode1Set;

        public string OutlineCode2 { get => outlineCode2Set ?? OutlineCode(2); set => outlineCode2Set = value; }

        private string outlineCode2Set;

        public string OutlineCode3 { get => outlineCode3Set ?? OutlineCode(3); set => outlineCode3Set = value; }

        private string outlineCode3Set;

        public string OutlineCode4 { get => outlineCode4Set ?? OutlineCode(4); set => outlineCode4Set = value; }

        private string outlineCode4Set;

        public string OutlineCode5 { get => outlineCode5Set ?? OutlineCode(5); set => outlineCode5Set = value; }

        private string outlineCode5Set;

        public string OutlineCode6 { get => outlineCode6Set ?? OutlineCode(6); set => outlineCode6Set = value; }

        private string outlineCode6Set;

        public string OutlineCode7 { get => outlineCode7Set ?? OutlineCode(7); set => outlineCode7Set = value; }

        private string outlineCode7Set;

        public string OutlineCode8 { get => outlineCode8Set ?? OutlineCode(8); set => outlineCode8Set = value; }

        private string outlineCode8Set;

        public string OutlineCode9 { get => outlineCode9Set ?? OutlineCode(9); set => outlineCode9Set = value; }

        private string outlineCode9Set;

        public string OutlineCode10 { get => outlineCode10Set ?? OutlineCode(10); set => outlineCode10Set = value; }

        private string outlineCode10Set;

        /// <summary>
        /// Outline codes 1 to 10 are the custom fields 416, 418 ... 434.
        /// </summary>
        private string OutlineCode(int number)
        {
            return CustomValues.TryGetValue(414 + 2 * number, out string value) ? value : null;
        }

        private MPPDuration Hours(decimal hours)
        {
            return new MPPDuration(ParentFile, hours, TimeUnitsEnum.Hours);
        }

        private MPPDuration Variance(DateTime baseline, DateTime actual)
        {
            decimal minutes = baseline == DateTime.MinValue ? 0 : ParentFile.Calendar.WorkBetween(baseline, actual);
            return new MPPDuration(ParentFile, Math.Round(minutes / ParentFile.ProjectHeader.MinutesPerDay, 2), TimeUnitsEnum.Days);
        }

        public MPXCalendar GetCalendar()
        {
            return ParentFile.GetProjectCalendar();
        }

        public MPPStatus Status { get; set; }

        public MPPRelationList Predecessors { get; set; } = new MPPRelationList();

        public MPPRelationList Successors { get; set; } = new MPPRelationList();

        public MPPRelationList UniqueIDPredecessors { get; set; }

        public MPPRelationList UniqueIDSuccessors { get; set; }

        /// <summary>
        /// The summary task above this one (the project summary task for a top-level task).
        /// </summary>
        public Task ParentTask { get; internal set; }

        /// <summary>
        /// The parent shown above the task in each view, by view name.
        /// </summary>
        public Dictionary<string, Task> ParentItem { get; } = new Dictionary<string, Task>();

        public SubprojectInfo SubPrjInfo { get; set; }

        /// <summary>
        /// The task stands for an inserted subproject.
        /// </summary>
        public bool IsSubproject { get; set; }

        /// <summary>
        /// The inserted subproject's file is open (SubPrjInfo.subFile holds it).
        /// </summary>
        public bool IsSubprojectLoaded { get; set; }

        /// <summary>
        /// A "start no earlier than" date; MinValue when the task has none.
        /// </summary>
        internal DateTime StartNoEarlierThan { get; set; }

        internal DateTime LateStart { get; set; }

        internal DateTime LateFinish { get; set; }

        /// <summary>
        /// A blank row.
        /// </summary>
        public bool IsNull { get; set; }

        /// <summary>
        /// A group heading row of a grouped view; its Name is the group's title.
        /// </summary>
        public bool IsGroup { get; set; }

        /// <summary>
        /// The outline level in the file, whatever row the task is shown on.
        /// </summary>
        public int OutlineLevelOriginal { get => outlineLevelOriginal ?? OutlineLevel; set => outlineLevelOriginal = value; }

        private int? outlineLevelOriginal;

        /// <summary>
        /// Values of the custom fields, by field ID.
        /// </summary>
        public Dictionary<int, string> CustomValues { get; } = new Dictionary<int, string>();

        /// <summary>
        /// The text of a field as its cell shows it; dates in the date format of that ID (the
        /// file's default format when there is none), null for a field the task has not. Group
        /// rows show only their name.
        /// </summary>
        public string GetTaskFieldText(int fieldId, int dateFormat, Lang lang)
        {
            if (IsGroup)
            {
                return fieldId == 14 ? Name : string.Empty;
            }
            switch (fieldId)
            {
                case 0: return Work.ToString();
                case 14: return Name;
                case 22: return UniqueID.ToString(CultureInfo.CurrentCulture);
                case 23: return ID.ToString(CultureInfo.CurrentCulture);
                case 29: return Duration.ToString();
                case 32: return PercentComplete.Percent.ToString("0.##", CultureInfo.CurrentCulture) + "%";
                case 35: return ParentFile.FormatDate(Start.Date, dateFormat);
                case 36: return ParentFile.FormatDate(Finish.Date, dateFormat);
                case 47: return Predecessors.ToString();
                case 49: return string.Join(", ", ParentFile.GetAllAssignments().Where(a => a.Task == this && a.Resource != null).Select(a => a.Resource.Name));
                case 84: return ParentFile.FileName;
                case 85: return OutlineLevel.ToString(CultureInfo.CurrentCulture);
                case 94: return Notes;
                default: return CustomValues.TryGetValue(fieldId, out string value) ? value : null;
            }
        }

        public MPPRelation addPredecessor(Task task, MPPFile file)
        {
            return AddRelation(Predecessors, task, file);
        }

        public MPPRelation addSuccessor(Task task, MPPFile file)
        {
            return AddRelation(Successors, task, file);
        }

        private static MPPRelation AddRelation(MPPRelationList list, Task task, MPPFile file)
        {
            MPPRelation rel = list.FirstOrDefault(r => r.RelTask == task);
            if (rel == null)
            {
                rel = new MPPRelation(file) { RelTask = task };
                list.Add(rel);
            }
            return rel;
        }

        /// <summary>
        /// Sets a field from the text typed in its cell. The field IDs are MS Project's: 14 Name,
        /// 29 Duration, 32 % Complete (with or without the % sign GetTaskFieldText writes),
        /// 35 Start, 36 Finish, 47 Predecessors, 49 Resource Names, 85 Outline Level, 94 Notes.
        /// A new start keeps the duration; a new finish makes the duration the working time from
        /// the start. guidItem marks the edits that belong together; the project is rescheduled
        /// after a change of duration, dates or predecessors unless skipRecalculation.
        /// </summary>
        public void SetField(int fieldId, string value, bool strictChecking = true, bool allowNull = false, Guid? guidItem = null, bool skipRecalculation = false, bool skipUndo = false)
        {
            switch (fieldId)
            {
                case 14:
                    Name = value ?? string.Empty;
                    break;
                case 29:
                    Duration = MPPDuration.Parse(ParentFile, value);
                    Milestone.Bool = Duration.Duration == 0;
                    break;
                case 32:
                    PercentComplete.Percent = Math.Max(0, Math.Min(100, decimal.Parse(value?.TrimEnd('%', ' '), NumberStyles.Float, CultureInfo.CurrentCulture)));
                    break;
                case 35:
                    DateTime start = ParseDate(value, false);
                    Start.Date = StartNoEarlierThan = start;
                    Finish.Date = Duration.Duration == 0 ? start : ParentFile.Calendar.Add(start, Duration.Minutes);
                    break;
                case 36:
                    DateTime finish = ParseDate(value, true);
                    if (finish < Start.Date)
                    {
                        throw new ArgumentOutOfRangeException(nameof(value));
                    }
                    Duration = new MPPDuration(ParentFile, Math.Round(ParentFile.Calendar.WorkBetween(Start.Date, finish) / MPPDuration.MinutesPer(ParentFile, Duration.Type), 2), Duration.Type);
                    Finish.Date = finish;
                    break;
                case 47:
                    SetPredecessors(value);
                    break;
                case 49:
                    ParentFile.AssignResources(this, (value ?? string.Empty).Split(',').Select(n => n.Trim()).Where(n => n.Length > 0));
                    break;
                case 85:
                    OutlineLevel = Math.Max(1, int.Parse(value, CultureInfo.InvariantCulture));
                    ParentFile.UpdateHierarchy();
                    break;
                case 94:
                    Notes = value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(fieldId));
            }
            if (!skipRecalculation && (fieldId == 29 || fieldId == 35 || fieldId == 36 || fieldId == 47))
            {
                ParentFile.CalculateProject();
            }
            ParentFile.TaskSetFieldAction?.Invoke(this, fieldId, value);
        }

        /// <summary>
        /// A start or finish as typed; a date without a time of day takes the project's default
        /// start time (for a start) or default finish time (for a finish), as the date picker does.
        /// </summary>
        private DateTime ParseDate(string value, bool isFinish)
        {
            DateTime date = DateTime.Parse(value, CultureInfo.CurrentCulture);
            return DateUtil.HasTextExplicitTime(value, date, new[] { ":", CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator }) ? date : DateUtil.AddDefaultStartOrEndTimeOfDay(ParentFile, date, isFinish);
        }

        /// <summary>
        /// Replaces the predecessors with a list like "2,3SS+1d": task IDs, each with an optional
        /// link type (FS when none) and lag. IDs with no task, and the task itself, are skipped.
        /// </summary>
        private void SetPredecessors(string value)
        {
            foreach (MPPRelation rel in Predecessors)
            {
                rel.RelTask.Successors.RemoveAll(r => r.RelTask == this);
            }
            Predecessors.Clear();
            foreach (MPPRelation rel in new MPPRelationList(ParentFile, value))
            {
                if (rel.RelTask != this)
                {
                    ParentFile.AddLink(rel.RelTask, this, rel.Type, rel.Duration);
                }
            }
        }
    }
}
