using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Support.Collections;
using Velvario.EnhancedCalendar.SharedModels.Models;

namespace ValdeTra.Mpp
{
    public partial class MPPFile
    {
        /// <summary>
        /// All tasks in outline order; index 0 is the project summary task (UniqueID 0, level 0).
        /// </summary>
        internal ArrayList m_allTasks = new ArrayList();

        private readonly ArrayList m_allResources = new ArrayList();

        private readonly List<ResourceAssignment> m_allAssignments = new List<ResourceAssignment>();

        /// <summary>
        /// The name the file was opened or made under ("Project1" for a new project).
        /// </summary>
        public string mFileName;

        private readonly ViewData defaultView;

        private bool _useAlertPreviousResult;

        internal WorkCalendar Calendar { get; private set; } = new WorkCalendar();

        /// <summary>
        /// A new file holds only the project summary task and starts today at 8:00.
        /// fileName is the name the file was opened under ("Project1" for a new project).
        /// </summary>
        public MPPFile(string fileName, int fileType, Lang lang)
        {
            mFileName = fileName;
            Lang = lang;
            undoManager = new UndoRedo(this);
            ProjectHeader = new ProjectHeader { StartDate = DateTime.Today.AddHours(8) };
            m_allTasks.Add(new Task(this));
            Calendars.Add(new MPXCalendar(Calendar) { ID = 1, Name = "Standard" });
            CreateDefinitions();
            defaultView = ActiveViewData = Views[DefaultViewName];
        }

        /// <summary>
        /// A new file that takes the filters of the global file (the program's template).
        /// </summary>
        public MPPFile(string fileName, int fileType, Lang lang, MPPFile global) : this(fileName, fileType, lang)
        {
            TakeGlobal(global);
        }

        /// <summary>
        /// A file read from a stream of MS Project XML.
        /// </summary>
        public MPPFile(System.IO.Stream stream, string fileName, Lang lang, bool isSubproject, MPPFile global) : this(fileName, 0, lang, global)
        {
            Reprocess(stream);
        }

        /// <summary>
        /// An empty file (a dashboard's parts are added to it).
        /// </summary>
        public MPPFile() : this(string.Empty, 0, null)
        {
        }

        /// <summary>
        /// The first and last dates a project may hold, as in MS Project.
        /// </summary>
        public static readonly DateTime MinAllowedDate = new DateTime(1984, 1, 1);

        public static readonly DateTime MaxAllowedDate = new DateTime(2149, 12, 31, 23, 59, 0);

        public ArrayList AllTasks => m_allTasks;

        /// <summary>
        /// The project's undo history.
        /// </summary>
        public UndoRedo undoManager { get; }

        public ArrayList AllResources => m_allResources;


        /// <summary>
        /// The calendars of the file; the first is the project calendar.
        /// </summary>
        public ArrayList Calendars { get; } = new ArrayList();

        public DefaultSettings DefaultSettings => defaultSettings != null && defaultSettings.Header == ProjectHeader ? defaultSettings : (defaultSettings = new DefaultSettings(ProjectHeader));

        private DefaultSettings defaultSettings;

        public RiskManagementSettings RiskManagement { get; } = new RiskManagementSettings();

        public TaskStatusMethodSettings ProjectTaskStatusMethod { get; } = new TaskStatusMethodSettings();

        public MPXCalendar GetProjectCalendar()
        {
            return (MPXCalendar)Calendars[0];
        }

        public Resource getResourceByName(string name)
        {
            return m_allResources.Cast<Resource>().FirstOrDefault(r => r.Name == name);
        }

        public Task getTaskByUniqueID(int uniqueId)
        {
            return m_allTasks.Cast<Task>().FirstOrDefault(t => t.UniqueID == uniqueId);
        }

        public ProjectHeader ProjectHeader { get; set; }

        public Lang Lang { get; set; }

        public OptionsViewDate OptionsViewDate { get; set; } = new OptionsViewDate();

        public ViewData ActiveViewData { get; set; }

        public string DefaultViewName { get; set; } = "Gantt Chart";

        /// <summary>
        /// UniqueIDs of the items shown when the file opens; null when none were saved.
        /// </summary>
        public List<int> DefaultVisibleItems { get; set; }

        public ArrayList PasteTasks { get; set; } = new ArrayList();

        public ArrayList PasteResources { get; set; } = new ArrayList();

        public object PreviousResult { get; set; }

        public DateTime PageSetupTimescaleDateRangeStart { get; set; }

        public DateTime PageSetupTimescaleDateRangeFinish { get; set; }

        public PageSetupTimescaleType PageSetupTimescaleType { get; set; }

        /// <summary>
        /// The task this file is inserted at when it is open as a subproject; null otherwise.
        /// </summary>
        public Task ParentTask { get; set; }

        /// <summary>
        /// The calendar view's settings kept with the project; null until that view first opens.
        /// </summary>
        public EnhancedCalendarDefinition EnhancedCalendarDefinition { get; set; }

        public ArrayList GetAllTasks()
        {
            return m_allTasks;
        }

        public ArrayList GetAllResources()
        {
            return m_allResources;
        }

        public List<ResourceAssignment> GetAllAssignments()
        {
            return m_allAssignments;
        }

        /// <summary>
        /// The tasks (but the project summary task) that no assignment gives a resource.
        /// </summary>
        public ArrayList GetAllUnassignedTasks()
        {
            var assigned = new HashSet<Task>(m_allAssignments.Where(a => a.Resource != null).Select(a => a.Task));
            return new ArrayList(m_allTasks.Cast<Task>().Skip(1).Where(t => !assigned.Contains(t)));
        }

        /// <summary>
        /// The project's title, also the name of the project summary task.
        /// </summary>
        public void SetProjectName(string name, bool undoable)
        {
            ProjectHeader.ProjectTab = name ?? string.Empty;
            ((Task)m_allTasks[0]).Name = ProjectHeader.ProjectTab;
        }

        public void SetStartDate(DateTime start)
        {
            ProjectHeader.StartDate = start;
        }

        /// <summary>
        /// Inserts a new task at position index of m_allTasks (the end when beyond it), at the
        /// outline level of the task it is put above (or of the last task).
        /// </summary>
        internal Task InsertTaskAt(int index)
        {
            index = Math.Max(1, Math.Min(index, m_allTasks.Count));
            Task neighbour = (Task)m_allTasks[index < m_allTasks.Count ? index : index - 1];
            var task = new Task(this)
            {
                UniqueID = m_allTasks.Cast<Task>().Max(t => t.UniqueID) + 1,
                OutlineLevel = Math.Max(1, neighbour.OutlineLevel),
            };
            m_allTasks.Insert(index, task);
            UpdateHierarchy();
            return task;
        }

        /// <summary>
        /// Removes the task at position index of m_allTasks with its subtasks, their links and
        /// assignments, and reschedules.
        /// </summary>
        internal void DeleteTaskAt(int index)
        {
            if (index < 1 || index >= m_allTasks.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            int level = ((Task)m_allTasks[index]).OutlineLevel;
            int end = index + 1;
            while (end < m_allTasks.Count && ((Task)m_allTasks[end]).OutlineLevel > level)
            {
                end++;
            }
            var removed = m_allTasks.GetRange(index, end - index).Cast<Task>().ToList();
            m_allTasks.RemoveRange(index, end - index);
            foreach (Task task in removed)
            {
                task.Predecessors.ForEach(rel => rel.RelTask.Successors.RemoveAll(r => r.RelTask == task));
                task.Successors.ForEach(rel => rel.RelTask.Predecessors.RemoveAll(r => r.RelTask == task));
            }
            m_allAssignments.RemoveAll(a => removed.Contains(a.Task));
            CalculateProject();
        }

        /// <summary>
        /// The task with the given ID (row number), null when there is none.
        /// </summary>
        public Task GetTaskById(int id)
        {
            return m_allTasks.Cast<Task>().FirstOrDefault(t => t.ID == id);
        }

        /// <summary>
        /// Replaces the task's assignments by full-time assignments of the named resources,
        /// adding a resource for each name not in the file.
        /// </summary>
        internal void AssignResources(Task task, IEnumerable<string> names)
        {
            m_allAssignments.RemoveAll(a => a.Task == task);
            foreach (string name in names.Distinct(StringComparer.OrdinalIgnoreCase))
            {
                Resource resource = m_allResources.Cast<Resource>().FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
                if (resource == null)
                {
                    resource = new Resource(this)
                    {
                        ID = m_allResources.Count + 1,
                        UniqueID = m_allResources.Cast<Resource>().Select(r => r.UniqueID).DefaultIfEmpty(0).Max() + 1,
                        Name = name,
                    };
                    m_allResources.Add(resource);
                }
                m_allAssignments.Add(new ResourceAssignment(task, resource, 1));
            }
        }

        /// <summary>
        /// Numbers the tasks by position and works out each task's parent and whether it is a
        /// summary from the outline levels; a level more than one below the task above is raised.
        /// </summary>
        internal void UpdateHierarchy()
        {
            var parents = new List<Task>();
            var children = new Dictionary<Task, int>();
            for (int i = 0; i < m_allTasks.Count; i++)
            {
                Task task = (Task)m_allTasks[i];
                task.ID = task.VisibleID = i;
                if (i == 0)
                {
                    task.OutlineLevel = 0;
                }
                else
                {
                    task.OutlineLevel = Math.Max(1, Math.Min(task.OutlineLevel, parents.Count));
                    parents.RemoveRange(task.OutlineLevel, parents.Count - task.OutlineLevel);
                }
                task.ParentTask = parents.LastOrDefault();
                parents.Add(task);
                // The outline number counts the task among its siblings after its parent's (the
                // project summary task is 0, its subtasks 1, 2, ...).
                if (task.ParentTask == null)
                {
                    task.OutlineNumber = "0";
                }
                else
                {
                    children[task.ParentTask] = children.TryGetValue(task.ParentTask, out int before) ? before + 1 : 1;
                    task.OutlineNumber = (task.ParentTask.ParentTask == null ? string.Empty : task.ParentTask.OutlineNumber + ".") + children[task.ParentTask];
                }
                task.Summary.Bool = i + 1 < m_allTasks.Count && ((Task)m_allTasks[i + 1]).OutlineLevel > task.OutlineLevel;
            }
        }

        private static IEnumerable<Task> SelfAndAncestors(Task task)
        {
            for (; task != null; task = task.ParentTask)
            {
                yield return task;
            }
        }

        private DateTime Shift(DateTime moment, MPPDuration duration)
        {
            if (duration.Minutes == 0)
            {
                return moment;
            }
            return duration.IsElapsed ? Calendar.Add(moment.AddMinutes((double)duration.Minutes), 0) : Calendar.Add(moment, duration.Minutes);
        }

        private DateTime ShiftBack(DateTime moment, MPPDuration duration)
        {
            return duration.IsElapsed ? Calendar.Subtract(moment.AddMinutes(-(double)duration.Minutes), 0) : Calendar.Subtract(moment, duration.Minutes);
        }

        /// <summary>
        /// Schedules the project: a forward pass sets each task's start and finish from the
        /// project start, its links (and those of its summary tasks) and its start-no-earlier
        /// date, over working time; started tasks keep their start. Summary tasks take the span,
        /// duration and weighted % complete of their children. A backward pass from the project
        /// finish gives the late dates; tasks with no slack are critical. Each task's status is
        /// then worked out at the status date.
        /// </summary>
        public void CalculateProject()
        {
            UpdateHierarchy();
            var tasks = m_allTasks.Cast<Task>().ToList();
            var leaves = tasks.Skip(1).Where(t => !t.IsSummary).ToList();
            var summaries = tasks.Where(t => t.IsSummary || t.ID == 0).Reverse().ToList();
            var children = tasks.Skip(1).ToLookup(t => t.ParentTask);

            for (int pass = 0; pass < 100; pass++)
            {
                bool changed = false;
                foreach (Task task in leaves)
                {
                    DateTime start = ProjectHeader.StartDate;
                    if (task.PercentComplete.Percent > 0 && task.Start.Date != DateTime.MinValue)
                    {
                        start = task.Start.Date;
                    }
                    else
                    {
                        foreach (Task t in SelfAndAncestors(task))
                        {
                            if (t.StartNoEarlierThan > start)
                            {
                                start = t.StartNoEarlierThan;
                            }
                            foreach (MPPRelation rel in t.Predecessors)
                            {
                                DateTime bound = EarliestStartAfter(task, rel);
                                if (bound > start)
                                {
                                    start = bound;
                                }
                            }
                        }
                    }
                    // A 0-day task starts and finishes where its bound falls (its predecessor's finish).
                    if (task.Duration.Duration != 0)
                    {
                        start = Calendar.Add(start, 0);
                    }
                    DateTime finish = task.Duration.Duration == 0 ? start : Shift(start, task.Duration);
                    changed |= task.Start.Date != start || task.Finish.Date != finish;
                    task.Start.Date = start;
                    task.Finish.Date = finish;
                }
                RollUp(summaries, children);
                if (!changed)
                {
                    break;
                }
            }

            Task project = tasks[0];
            ProjectHeader.FinishDate = project.Finish.Date;
            foreach (Task task in tasks)
            {
                task.LateStart = task.LateFinish = project.Finish.Date;
            }
            for (int pass = 0; pass < 100; pass++)
            {
                bool changed = false;
                foreach (Task task in Enumerable.Reverse(leaves))
                {
                    DateTime lateFinish = project.Finish.Date;
                    foreach (Task t in SelfAndAncestors(task))
                    {
                        foreach (MPPRelation rel in t.Successors)
                        {
                            DateTime bound = LatestFinish(task, rel);
                            if (bound < lateFinish)
                            {
                                lateFinish = bound;
                            }
                        }
                    }
                    changed |= task.LateFinish != lateFinish;
                    task.LateFinish = lateFinish;
                    task.LateStart = task.Duration.Duration == 0 ? lateFinish : ShiftBack(lateFinish, task.Duration);
                }
                foreach (Task summary in summaries.Where(t => children[t].Any()))
                {
                    summary.LateStart = children[summary].Min(c => c.LateStart);
                    summary.LateFinish = children[summary].Max(c => c.LateFinish);
                }
                if (!changed)
                {
                    break;
                }
            }

            foreach (Task task in leaves)
            {
                task.Critical.Bool = task.PercentComplete.Percent < 100 && Calendar.WorkBetween(task.Finish.Date, task.LateFinish) <= 0;
            }
            foreach (Task summary in summaries)
            {
                summary.Critical.Bool = children[summary].Any(c => c.Critical.Bool);
            }

            DateTime statusDate = ProjectHeader.StatusDate == DateTime.MinValue ? DateTime.Now : ProjectHeader.StatusDate;
            foreach (Task task in tasks)
            {
                task.Status = new MPPStatus(GetStatus(task, statusDate))
                {
                    BudgetStatusType = task.BaselineCost.Cost > 0 && task.Cost.Cost > task.BaselineCost.Cost ? MPPBudgetStatusTypeEnum.OverBudget : MPPBudgetStatusTypeEnum.OnBudget,
                };
            }
            var started = leaves.Where(t => t.PercentComplete.Percent > 0).ToList();
            ProjectHeader.ActualStart = started.Count > 0 ? started.Min(t => t.Start.Date) : DateTime.MinValue;
            ProjectHeader.ActualFinish = leaves.Count > 0 && leaves.All(t => t.PercentComplete.Percent >= 100) ? project.Finish.Date : DateTime.MinValue;
            UpdateOverallocation();
        }

        private DateTime EarliestStartAfter(Task task, MPPRelation rel)
        {
            Task pred = rel.RelTask;
            switch (rel.Type)
            {
                case RelationEnum.StartToStart:
                    return Shift(pred.Start.Date, rel.Duration);
                case RelationEnum.FinishToFinish:
                    return ShiftBack(Shift(pred.Finish.Date, rel.Duration), task.Duration);
                case RelationEnum.StartToFinish:
                    return ShiftBack(Shift(pred.Start.Date, rel.Duration), task.Duration);
                default:
                    return Shift(pred.Finish.Date, rel.Duration);
            }
        }

        private DateTime LatestFinish(Task task, MPPRelation rel)
        {
            Task succ = rel.RelTask;
            switch (rel.Type)
            {
                case RelationEnum.StartToStart:
                    return Shift(ShiftBack(succ.LateStart, rel.Duration), task.Duration);
                case RelationEnum.FinishToFinish:
                    return ShiftBack(succ.LateFinish, rel.Duration);
                case RelationEnum.StartToFinish:
                    return Shift(ShiftBack(succ.LateFinish, rel.Duration), task.Duration);
                default:
                    return ShiftBack(succ.LateStart, rel.Duration);
            }
        }

        private void RollUp(IEnumerable<Task> summaries, ILookup<Task, Task> childrenOf)
        {
            foreach (Task summary in summaries)
            {
                var children = childrenOf[summary].ToList();
                if (children.Count == 0)
                {
                    summary.Start.Date = summary.Finish.Date = ProjectHeader.StartDate;
                    continue;
                }
                summary.Start.Date = children.Min(c => c.Start.Date);
                summary.Finish.Date = children.Max(c => c.Finish.Date);
                decimal minutes = Calendar.WorkBetween(summary.Start.Date, summary.Finish.Date);
                summary.Duration = new MPPDuration(this, Math.Round(minutes / ProjectHeader.MinutesPerDay, 2), TimeUnitsEnum.Days);
                decimal weight = children.Sum(c => c.Duration.Minutes);
                summary.PercentComplete.Percent = weight == 0 ? 0 : Math.Round(children.Sum(c => c.Duration.Minutes * c.PercentComplete.Percent) / weight);
            }
        }

        /// <summary>
        /// Complete at 100%; a future task when it starts after the status date; late when its
        /// % complete is below the share of its duration worked by the status date.
        /// </summary>
        private MPPStatusTypeEnum GetStatus(Task task, DateTime statusDate)
        {
            if (task.PercentComplete.Percent >= 100)
            {
                return MPPStatusTypeEnum.Complete;
            }
            if (task.Start.Date > statusDate)
            {
                return MPPStatusTypeEnum.Future;
            }
            decimal total = Calendar.WorkBetween(task.Start.Date, task.Finish.Date);
            decimal expected = task.Finish.Date <= statusDate || total == 0 ? 100 : Calendar.WorkBetween(task.Start.Date, statusDate) * 100 / total;
            return task.PercentComplete.Percent < Math.Floor(expected) ? MPPStatusTypeEnum.Late : MPPStatusTypeEnum.OnSchedule;
        }

        /// <summary>
        /// A resource is overallocated when, at some moment, its assignments on tasks then
        /// running add up to more than its maximum units; so is each assignment running then.
        /// </summary>
        private void UpdateOverallocation()
        {
            foreach (Resource resource in m_allResources)
            {
                var assignments = m_allAssignments
                    .Where(a => a.Resource == resource && a.Task != null && !a.Task.IsSummary && a.Task.Finish.Date > a.Task.Start.Date).ToList();
                var changes = assignments
                    .SelectMany(a => new[] { (a.Task.Start.Date, a.Units.Percent / 100), (a.Task.Finish.Date, -a.Units.Percent / 100) })
                    .OrderBy(c => c.Item1).ThenBy(c => c.Item2);
                decimal units = 0;
                var overFrom = new List<DateTime>();
                foreach (var change in changes)
                {
                    units += change.Item2;
                    if (units > resource.MaxUnits.Percent / 100)
                    {
                        overFrom.Add(change.Item1);
                    }
                }
                resource.Overallocated.Bool = overFrom.Count > 0;
                foreach (ResourceAssignment a in m_allAssignments.Where(a => a.Resource == resource))
                {
                    a.Overallocated.Bool = assignments.Contains(a) && overFrom.Any(d => d >= a.Task.Start.Date && d < a.Task.Finish.Date);
                }
            }
        }
    }
}
