using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValdeTra.Support.Collections;
using ValdeTra.src.support.UndoSystem.UndoRedoActions;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The row edits of a view: rows are counted in AllTasks (or AllResources), and every edit
    /// goes to the file.
    /// </summary>
    public partial class ViewData
    {
        /// <summary>
        /// Puts copies of the tasks into the file's paste buffer, in outline order, each
        /// summary with its subtasks; group rows are left out. The links between copied tasks
        /// are kept between the copies; links to other tasks are not copied.
        /// </summary>
        public void CopyTasks(ArrayList tasks)
        {
            var picked = new HashSet<Task>(tasks.OfType<Task>().Where(t => !t.IsGroup && t.ID != 0));
            var copies = ParentFile.m_allTasks.Cast<Task>().Where(t => SelfAndAncestors(t).Any(picked.Contains)).ToDictionary(t => t, t => t.CopyForPaste());
            foreach (var pair in copies)
            {
                foreach (MPPRelation rel in pair.Key.Predecessors.Where(r => copies.ContainsKey(r.RelTask)))
                {
                    ParentFile.AddLink(copies[rel.RelTask], pair.Value, rel.Type, rel.Duration);
                }
            }
            ParentFile.PasteTasks = new ArrayList(copies.Values);
        }

        public void CopyTask(int index)
        {
            CopyTasks(new ArrayList { AllTasks[index] });
        }

        /// <summary>
        /// Puts copies of the resources into the file's paste buffer; group rows are left out.
        /// </summary>
        public void CopyResources(ArrayList resources)
        {
            ParentFile.PasteResources = new ArrayList(resources.OfType<Resource>().Where(r => !r.IsGroup).Select(r => r.Clone()));
        }

        public void CopyResource(int index)
        {
            CopyResources(new ArrayList { AllResources[index] });
        }

        private static IEnumerable<Task> SelfAndAncestors(Task task)
        {
            for (; task != null; task = task.ParentTask)
            {
                yield return task;
            }
        }

        public void DeleteTasks(ArrayList tasks)
        {
            ParentFile.undoManager.RegisterAction(new RowsEditAction(this), true);
            foreach (Task task in tasks.OfType<Task>().Where(t => !t.IsGroup && t.ID != 0).ToList())
            {
                int index = ParentFile.m_allTasks.IndexOf(task);
                if (index > 0)
                {
                    ParentFile.DeleteTaskAt(index);
                }
            }
            AllTasks.RemoveAll(t => t is Task task && !task.IsGroup && !ParentFile.m_allTasks.Contains(task));
        }

        /// <summary>
        /// Removes the resources and their assignments from the file and the view.
        /// </summary>
        public void DeleteResources(ArrayList resources)
        {
            var removed = new HashSet<Resource>(resources.OfType<Resource>().Where(r => !r.IsGroup));
            ParentFile.AllResources.RemoveAll(r => removed.Contains(r));
            ParentFile.GetAllAssignments().RemoveAll(a => removed.Contains(a.Resource));
            AllResources.RemoveAll(r => removed.Contains(r));
            for (int i = 0; i < ParentFile.AllResources.Count; i++)
            {
                ((Resource)ParentFile.AllResources[i]).ID = i + 1;
            }
            ParentFile.CalculateProject();
        }

        public void DeleteResource(int index)
        {
            DeleteResources(new ArrayList { AllResources[index] });
        }

        /// <summary>
        /// Inserts count new tasks above row (after the last row when beyond it); blank rows stay
        /// without a name, others are named "Task n" by their ID.
        /// </summary>
        public ArrayList InsertTasks(int row, int count, bool blank)
        {
            ParentFile.undoManager.RegisterAction(new RowsEditAction(this), true);
            var inserted = new ArrayList();
            int index = row < AllTasks.Count ? ParentFile.m_allTasks.IndexOf(AllTasks[row]) : ParentFile.m_allTasks.Count;
            for (int i = 0; i < count; i++)
            {
                Task task = ParentFile.InsertTaskAt(index + i);
                inserted.Add(task);
            }
            ParentFile.UpdateHierarchy();
            foreach (Task task in inserted)
            {
                task.Name = blank ? string.Empty : "Task " + task.ID.ToString(CultureInfo.CurrentCulture);
                AllTasks.Insert(Math.Min(row++, AllTasks.Count), task);
            }
            ParentFile.CalculateProject();
            return inserted;
        }

        /// <summary>
        /// Inserts a new task as the first subtask of the given task.
        /// </summary>
        public Task InsertSubTask(Task parent, bool blank)
        {
            ParentFile.undoManager.RegisterAction(new RowsEditAction(this), true);
            Task task = ParentFile.InsertTaskAt(ParentFile.m_allTasks.IndexOf(parent) + 1);
            task.OutlineLevel = parent.OutlineLevel + 1;
            ParentFile.UpdateHierarchy();
            task.Name = blank ? string.Empty : "Task " + task.ID.ToString(CultureInfo.CurrentCulture);
            int row = AllTasks.IndexOf(parent);
            AllTasks.Insert(row < 0 ? AllTasks.Count : row + 1, task);
            ParentFile.CalculateProject();
            return task;
        }

        /// <summary>
        /// Moves the tasks (with their subtasks) levels deeper, or up for negative levels; a task
        /// goes no deeper than one below the task above it and no higher than the first level.
        /// </summary>
        public void IndentTasks(List<Task> tasks, int levels)
        {
            var edit = new RowsEditAction(this);
            bool shifted = false;
            foreach (Task task in tasks.Where(t => t.ID > 1))
            {
                int above = ((Task)ParentFile.m_allTasks[ParentFile.m_allTasks.IndexOf(task) - 1]).OutlineLevel;
                int shift = levels > 0 ? Math.Max(0, Math.Min(levels, above + 1 - task.OutlineLevel)) : Math.Max(levels, 1 - task.OutlineLevel);
                if (shift == 0)
                {
                    continue;
                }
                shifted = true;
                int index = ParentFile.m_allTasks.IndexOf(task);
                int level = task.OutlineLevel;
                task.OutlineLevel += shift;
                for (int i = index + 1; i < ParentFile.m_allTasks.Count && ((Task)ParentFile.m_allTasks[i]).OutlineLevel > level; i++)
                {
                    ((Task)ParentFile.m_allTasks[i]).OutlineLevel += shift;
                }
            }
            ParentFile.undoManager.RegisterAction(edit, shifted);
            ParentFile.CalculateProject();
        }

        /// <summary>
        /// Inserts the summary task of a recurring task above row: the given task's name (or
        /// the recurrence's), marked recurring.
        /// </summary>
        public Task InsertRecurringSummaryTask(int row, RecurringTask recurringInfo, Task task)
        {
            Task summary = (Task)InsertTasks(row, 1, true)[0];
            summary.Name = task?.Name ?? recurringInfo.Name;
            summary.Recurring = new MPPBool(ParentFile, true);
            summary.RecurringTask = recurringInfo;
            return summary;
        }

        /// <summary>
        /// Inserts one subtask of the recurring summary per date, each starting on its date with
        /// the given duration, named after the summary and numbered from nameOffset + 1.
        /// </summary>
        public void InsertRecurringSubTasks(Task summaryTask, int rowIndex, ArrayList taskDates, RecurringTask recurringInfo, string duration, int nameOffset = 0)
        {
            int number = nameOffset;
            Task last = summaryTask;
            foreach (DateTime date in taskDates.Cast<object>().Select(Convert.ToDateTime))
            {
                Task task = ParentFile.InsertTaskAt(ParentFile.m_allTasks.IndexOf(last) + 1);
                task.OutlineLevel = summaryTask.OutlineLevel + 1;
                ParentFile.UpdateHierarchy();
                task.Name = summaryTask.Name + " " + (++number).ToString(CultureInfo.CurrentCulture);
                task.Duration = MPPDuration.Parse(ParentFile, duration);
                task.Start.Date = task.StartNoEarlierThan = date;
                AllTasks.Insert(Math.Min(rowIndex++, AllTasks.Count), task);
                last = task;
            }
            ParentFile.CalculateProject();
        }

        /// <summary>
        /// Inserts count new resources above row (after the last when beyond it), named
        /// "Resource n" by their ID, and returns them.
        /// </summary>
        public ArrayList InsertResources(int row, int count)
        {
            var inserted = new ArrayList();
            ArrayList all = ParentFile.AllResources;
            int index = row < AllResources.Count ? all.IndexOf(AllResources[row]) : all.Count;
            index = index < 0 ? all.Count : index;
            for (int i = 0; i < count; i++)
            {
                var resource = new Resource(ParentFile)
                {
                    UniqueID = all.Cast<Resource>().Select(r => r.UniqueID).DefaultIfEmpty(0).Max() + 1,
                };
                all.Insert(index + i, resource);
                inserted.Add(resource);
            }
            for (int i = 0; i < all.Count; i++)
            {
                ((Resource)all[i]).ID = i + 1;
            }
            foreach (Resource resource in inserted)
            {
                resource.Name = "Resource " + resource.ID.ToString(CultureInfo.CurrentCulture);
                AllResources.Insert(Math.Min(row++, AllResources.Count), resource);
            }
            return inserted;
        }

        public Resource InsertResource(int index)
        {
            return (Resource)InsertResources(index, 1)[0];
        }

        /// <summary>
        /// What puts the rows back as they are now: the file's tasks with their outline levels,
        /// durations (a summary's is its subtasks'), links and assignments, and the view's rows;
        /// the project is then rescheduled.
        /// </summary>
        private Action Rows()
        {
            var tasks = ParentFile.m_allTasks.Cast<Task>().ToList();
            var rows = new ArrayList(AllTasks);
            var saved = tasks.Select(t => Tuple.Create(t.OutlineLevel, t.Duration, t.Predecessors.ToList(), t.Successors.ToList())).ToList();
            var assignments = ParentFile.GetAllAssignments().ToList();
            return () =>
            {
                ParentFile.m_allTasks.Clear();
                ParentFile.m_allTasks.AddRange(tasks);
                AllTasks = new ArrayList(rows);
                for (int i = 0; i < tasks.Count; i++)
                {
                    tasks[i].OutlineLevel = saved[i].Item1;
                    tasks[i].Duration = saved[i].Item2;
                    tasks[i].Predecessors.Clear();
                    tasks[i].Predecessors.AddRange(saved[i].Item3);
                    tasks[i].Successors.Clear();
                    tasks[i].Successors.AddRange(saved[i].Item4);
                }
                ParentFile.GetAllAssignments().Clear();
                ParentFile.GetAllAssignments().AddRange(assignments);
                ParentFile.CalculateProject();
            };
        }

        /// <summary>
        /// A row edit (insert, delete, indent) as one step of the undo history: made before the
        /// edit, undoing it puts the rows back as they were then, redoing it as undo found them.
        /// </summary>
        private class RowsEditAction : UndoRedoAction
        {
            private readonly ViewData view;
            private readonly Action before;
            private Action after;

            public RowsEditAction(ViewData view)
            {
                this.view = view;
                before = view.Rows();
            }

            public override void Undo()
            {
                after = view.Rows();
                before();
            }

            public override void Redo()
            {
                after();
            }
        }
    }
}
