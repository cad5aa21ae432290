using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// What the program's screens ask of a task: its links as pickers show them, its children,
    /// its place in a subproject and its rows.
    /// </summary>
    public partial class Task
    {
        public bool IsPredecessorOf(Task task)
        {
            return task.Predecessors.Any(r => r.RelTask == this);
        }

        public bool IsSuccessorOf(Task task)
        {
            return task.Successors.Any(r => r.RelTask == this);
        }

        /// <summary>
        /// A task can precede another unless it is that task, one of its summary tasks or
        /// subtasks, or already follows it (directly or through other links), as the link
        /// would close a loop.
        /// </summary>
        public bool CanBePredecessorOf(Task task)
        {
            return task != this && !IsAncestorOrDescendant(task) && !Reaches(task, this);
        }

        public bool CanBeSuccessorOf(Task task)
        {
            return task.CanBePredecessorOf(this);
        }

        private bool IsAncestorOrDescendant(Task task)
        {
            for (Task t = task.ParentTask; t != null; t = t.ParentTask)
            {
                if (t == this)
                {
                    return true;
                }
            }
            for (Task t = ParentTask; t != null; t = t.ParentTask)
            {
                if (t == task)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether "to" follows "from" through successor links.
        /// </summary>
        private static bool Reaches(Task from, Task to)
        {
            var seen = new HashSet<Task>();
            var next = new Stack<Task>(new[] { from });
            while (next.Count > 0)
            {
                Task task = next.Pop();
                if (task == to)
                {
                    return true;
                }
                if (seen.Add(task))
                {
                    task.Successors.ForEach(r => next.Push(r.RelTask));
                }
            }
            return false;
        }

        public IEnumerable<Task> ChildTasks => ParentFile.m_allTasks.Cast<Task>().Where(t => t.ParentTask == this && t != this);

        /// <summary>
        /// A task of a subproject file, shown in the master project.
        /// </summary>
        public bool IsSubprojectTask => ParentFile.ParentTask != null;

        /// <summary>
        /// The unique ID of the master project's task that holds this task's subproject; -1 for
        /// a task of the project itself.
        /// </summary>
        public int MasterTaskUniqueId => ParentFile.ParentTask?.UniqueID ?? -1;

        /// <summary>
        /// The subproject at this task is to be read again.
        /// </summary>
        public bool ShouldRefreshSubproject { get; set; }

        /// <summary>
        /// The recurrence of a recurring task's summary; null for other tasks.
        /// </summary>
        public RecurringTask RecurringTask { get; set; }

        /// <summary>
        /// The start the schedule gives the task; null for a task not scheduled yet.
        /// </summary>
        public MPPDate ScheduledStart => Start == null || Start.Date == DateTime.MinValue ? null : Start;

        /// <summary>
        /// A task that no assignment gives a resource.
        /// </summary>
        public bool IsUnassigned => !ParentFile.GetAllAssignments().Any(a => a.Task == this && a.Resource != null);

        /// <summary>
        /// A title row a group puts in a view.
        /// </summary>
        public bool IsCreatedByAGroupStyle => IsGroup;

        /// <summary>
        /// The names of the views whose highlighting filter the task passes.
        /// </summary>
        public List<string> Highlighted { get; } = new List<string>();

        /// <summary>
        /// A task whose dates can't be dragged on a chart: a summary (the project summary too),
        /// whose dates follow its subtasks, or an external task, whose dates are another project's.
        /// </summary>
        public bool IsFixed => IsSummary || (ExternalTask?.Bool ?? false);

        /// <summary>
        /// The WBS code: the one the file gives the task, else its outline number.
        /// </summary>
        public string WBS => CustomWBS ?? OutlineNumber;

        /// <summary>
        /// A page break is printed after the task's row.
        /// </summary>
        public bool HasPageBreak { get; set; }

        public ArrayList ResourceAssignmentsSorted()
        {
            return new ArrayList(ResourceAssignments.Cast<ResourceAssignment>().OrderBy(a => a.ResourceName, StringComparer.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// A new task with this task's name, outline level, duration, dates, progress and notes,
        /// in no file's list and without links.
        /// </summary>
        internal Task CopyForPaste()
        {
            var copy = new Task(ParentFile)
            {
                Name = Name,
                OutlineLevel = OutlineLevel,
                Notes = Notes,
                Duration = new MPPDuration(ParentFile, Duration.Duration, Duration.Type),
                StartNoEarlierThan = StartNoEarlierThan,
            };
            copy.Start.Date = Start.Date;
            copy.Finish.Date = Finish.Date;
            copy.PercentComplete.Percent = PercentComplete.Percent;
            copy.Milestone.Bool = Milestone.Bool;
            copy.Active.Bool = Active.Bool;
            copy.FixedCost.Cost = FixedCost.Cost;
            return copy;
        }

        /// <summary>
        /// Sets the finish from the start and the duration over the project calendar.
        /// </summary>
        public void Schedule()
        {
            Finish = new MPPDate(ParentFile, Duration.Duration == 0 ? Start.Date : ParentFile.Calendar.Add(Start.Date, Duration.Minutes));
        }
    }
}
