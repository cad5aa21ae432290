using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// A view of the project. Its task rows are the file's tasks but the project summary task,
    /// so row 0 is the first task. Filled, a view lists the items its filter passes, sorted by
    /// up to three fields and grouped by the field GroupName titles.
    /// </summary>
    public partial class ViewData : IDisposable
    {
        public MPPFile ParentFile { get; set; }

        public MPPFile mFile { get => ParentFile; set => ParentFile = value; }

        public string Name { get; set; }

        public bool Highlight { get; set; }

        public Filter Filter { get; set; } = new Filter();

        public string FilterName { get; set; }

        /// <summary>
        /// The title of the field the rows are grouped by; empty for no grouping.
        /// </summary>
        public string GroupName { get; set; }

        public ClassType ItemsType { get; set; }

        public ScreenTypes ScreenType { get; set; }

        /// <summary>
        /// The view's bar styles (for the team planner, BarStyleTeamPlanner items).
        /// </summary>
        public ArrayList BarStyles { get; set; } = new ArrayList();

        public int MinRowHeight { get; set; } = 17;

        public Timescale Timescale { get; } = new Timescale();

        public ViewSort Sort { get; } = new ViewSort();

        /// <summary>
        /// The sort fields by ID; ushort.MaxValue when unused.
        /// </summary>
        public int Sort_Criteria_1 { get; set; } = ushort.MaxValue;

        public int Sort_Criteria_2 { get; set; } = ushort.MaxValue;

        public int Sort_Criteria_3 { get; set; } = ushort.MaxValue;

        public bool Sort_Criteria_1_Ascending { get; set; } = true;

        public bool Sort_Criteria_2_Ascending { get; set; } = true;

        public bool Sort_Criteria_3_Ascending { get; set; } = true;

        /// <summary>
        /// The tasks the filter passes, in sort order.
        /// </summary>
        public ArrayList AllItemsSorted { get; set; } = new ArrayList();

        public ArrayList AllTasks { get; set; } = new ArrayList();

        public ArrayList AllResources { get; set; } = new ArrayList();

        /// <summary>
        /// The task rows shown: AllTasks with the group rows.
        /// </summary>
        public ArrayList m_allTasksViewsSortFilter = new ArrayList();

        public void SetRel(MPPFile file)
        {
            ParentFile = file;
        }

        /// <summary>
        /// The file's resources, or with onlyShown the view's.
        /// </summary>
        public ArrayList GetAllResources(bool onlyShown)
        {
            return onlyShown ? AllResources : new ArrayList(ParentFile.GetAllResources());
        }

        /// <summary>
        /// Lists the items the filter passes, sorted: tasks into AllItemsSorted (with the project
        /// summary task when the file shows it, and the summary tasks above those passed when the
        /// filter shows summary rows); resources in AllResources.
        /// </summary>
        public void Fill(MPPFile file, string name)
        {
            ParentFile = file;
            Name = name;
            int dateFormat = file.OptionsViewDate.Default;
            if (ItemsType == ClassType.Resource)
            {
                AllResources = new ArrayList(file.GetAllResources().Cast<Resource>().Where(r => Filter.Passes(f => r.GetResourceFieldText(f, dateFormat, file.Lang))));
            }
            else
            {
                var tasks = WithSubprojects(file).Skip(file.ProjectHeader.ShowProjectSummaryTask ? 0 : 1).ToList();
                var passed = new HashSet<Task>(tasks.Where(t => Filter.Passes(f => t.GetTaskFieldText(f, dateFormat, file.Lang))));
                if (Filter.ShowSummaryRows)
                {
                    foreach (Task task in passed.ToList())
                    {
                        for (Task parent = task.ParentTask; parent != null; parent = parent.ParentTask)
                        {
                            passed.Add(parent);
                        }
                    }
                }
                AllItemsSorted = new ArrayList(tasks.Where(passed.Contains));
            }
            new SortFunctions(ItemsType, file).Sort(this);
        }

        /// <summary>
        /// The file's tasks, with the tasks of each open subproject (but its summary task) after
        /// the task it is inserted at.
        /// </summary>
        private static IEnumerable<Task> WithSubprojects(MPPFile file)
        {
            foreach (Task task in file.GetAllTasks())
            {
                yield return task;
                if (task.IsSubprojectLoaded && task.SubPrjInfo?.subFile != null)
                {
                    foreach (Task subtask in WithSubprojects(task.SubPrjInfo.subFile).Skip(1))
                    {
                        yield return subtask;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the group rows in: each group's title row, then its items, groups in the order of
        /// their values.
        /// </summary>
        public void PrepareSubviews()
        {
            string[] keys = ItemsType == ClassType.Resource ? ColumnTitles.RESOURCE_COLUMNS_KEYS : ColumnTitles.TASK_COLUMNS_KEYS;
            int field = string.IsNullOrEmpty(GroupName) ? -1
                : Array.FindIndex(keys, k => k != null && string.Equals(ParentFile.Lang.ValueForKey(k), GroupName, StringComparison.CurrentCultureIgnoreCase));
            int dateFormat = ParentFile.OptionsViewDate.Default;
            if (ItemsType == ClassType.Resource)
            {
                AllResources = field < 0 ? AllResources : Grouped(AllResources, r => ((Resource)r).GetResourceFieldText(field, dateFormat, ParentFile.Lang),
                    title => new Resource(ParentFile) { IsGroup = true, UniqueID = -1, Name = title });
            }
            else
            {
                m_allTasksViewsSortFilter = field < 0 ? new ArrayList(AllTasks) : Grouped(AllTasks, t => ((Task)t).GetTaskFieldText(field, dateFormat, ParentFile.Lang),
                    title => new Task(ParentFile) { IsGroup = true, UniqueID = -1, Name = title });
            }
        }

        private ArrayList Grouped(ArrayList items, Func<object, string> value, Func<string, object> groupRow)
        {
            var result = new ArrayList();
            foreach (var group in items.GroupBy(i => value(i) ?? string.Empty).OrderBy(g => g.Key, Comparer<string>.Create(Filter.Compare)))
            {
                result.Add(groupRow($"{GroupName}: {group.Key}"));
                result.AddRange(group);
            }
            return result;
        }

        /// <summary>
        /// Deletes the task on row index of AllTasks, with its subtasks, from the file and the view.
        /// </summary>
        public void DeleteTask(int index)
        {
            ParentFile.undoManager.RegisterAction(new RowsEditAction(this), true);
            ParentFile.DeleteTaskAt(ParentFile.m_allTasks.IndexOf(AllTasks[index]));
            AllTasks.RemoveAll(t => !ParentFile.m_allTasks.Contains(t));
        }

        public object GetItemByUid(int uid)
        {
            return ParentFile.m_allTasks.Cast<Task>().FirstOrDefault(t => t.UniqueID == uid);
        }

        /// <summary>
        /// Inserts a new task into the file and the view above the row at index (or after the
        /// last row), at that row's outline level, and returns it. guid marks the edits that
        /// belong together.
        /// </summary>
        public Task InsertTask(int index, Guid? guid = null)
        {
            ParentFile.undoManager.RegisterAction(new RowsEditAction(this), true);
            Task task = ParentFile.InsertTaskAt(index + 1);
            AllTasks.Insert(Math.Min(index, AllTasks.Count), task);
            return task;
        }

        /// <summary>
        /// Inserts a new task right below the given one, at its outline level.
        /// </summary>
        public Task InsertTask(Task after)
        {
            if (after == null)
            {
                throw new ArgumentNullException(nameof(after));
            }
            Task task = ParentFile.InsertTaskAt(ParentFile.m_allTasks.IndexOf(after) + 1);
            task.OutlineLevel = Math.Max(1, after.OutlineLevel);
            ParentFile.UpdateHierarchy();
            return task;
        }

        /// <summary>
        /// Moves the task on row (with its subtasks) to just below row afterRow. Rows count from
        /// the project summary task when it is shown, and one further down when it is hidden.
        /// </summary>
        public void MoveTask(int row, int afterRow)
        {
            int shift = ParentFile.ProjectHeader.ShowProjectSummaryTask ? 0 : 1;
            ArrayList tasks = ParentFile.m_allTasks;
            int from = row - shift;
            Task task = (Task)tasks[from];
            Task anchor = (Task)tasks[afterRow - shift];
            int count = 1;
            while (from + count < tasks.Count && ((Task)tasks[from + count]).OutlineLevel > task.OutlineLevel)
            {
                count++;
            }
            if (afterRow - shift >= from && afterRow - shift < from + count)
            {
                return;
            }
            var block = tasks.GetRange(from, count);
            tasks.RemoveRange(from, count);
            tasks.InsertRange(tasks.IndexOf(anchor) + 1, block);
            ParentFile.UpdateHierarchy();
        }

        public void Dispose()
        {
            AllItemsSorted.Clear();
            AllTasks.Clear();
            AllResources.Clear();
            m_allTasksViewsSortFilter.Clear();
        }
    }

    public class ViewSort
    {
        /// <summary>
        /// Sorts tasks among their siblings only, so each stays under its summary task.
        /// </summary>
        public bool KeepOutlineStructure { get; set; }
    }

    /// <summary>
    /// Sorts a view's items by its sort fields.
    /// </summary>
    public class SortFunctions
    {
        private readonly ClassType itemsType;
        private readonly MPPFile file;

        public SortFunctions(ClassType itemsType, MPPFile file)
        {
            this.itemsType = itemsType;
            this.file = file;
        }

        public void Sort(ViewData view)
        {
            var criteria = new[]
            {
                (field: view.Sort_Criteria_1, ascending: view.Sort_Criteria_1_Ascending),
                (field: view.Sort_Criteria_2, ascending: view.Sort_Criteria_2_Ascending),
                (field: view.Sort_Criteria_3, ascending: view.Sort_Criteria_3_Ascending),
            }.Where(c => c.field != ushort.MaxValue).ToArray();
            if (criteria.Length == 0)
            {
                return;
            }

            int dateFormat = file.OptionsViewDate.Default;
            Func<object, int, string> text = itemsType == ClassType.Resource
                ? (Func<object, int, string>)((item, field) => ((Resource)item).GetResourceFieldText(field, dateFormat, file.Lang))
                : (item, field) => ((Task)item).GetTaskFieldText(field, dateFormat, file.Lang);
            Comparison<object> compare = (a, b) =>
            {
                foreach (var (field, ascending) in criteria)
                {
                    int result = Filter.Compare(text(a, field) ?? string.Empty, text(b, field) ?? string.Empty);
                    if (result != 0)
                    {
                        return ascending ? result : -result;
                    }
                }
                return 0;
            };
            Func<IEnumerable<object>, IEnumerable<object>> sorted = items => items.OrderBy(i => i, Comparer<object>.Create(compare));

            if (itemsType == ClassType.Resource)
            {
                view.AllResources = new ArrayList(sorted(view.AllResources));
            }
            else if (view.Sort.KeepOutlineStructure)
            {
                var shown = new HashSet<Task>(view.AllItemsSorted.Cast<Task>());
                var children = view.AllItemsSorted.Cast<Task>().ToLookup(t => shown.Contains(t.ParentTask) ? t.ParentTask : null);
                var result = new ArrayList();
                void Add(Task parent)
                {
                    foreach (Task child in sorted(children[parent]))
                    {
                        result.Add(child);
                        Add(child);
                    }
                }
                Add(null);
                view.AllItemsSorted = result;
            }
            else
            {
                view.AllItemsSorted = new ArrayList(sorted(view.AllItemsSorted));
            }
        }
    }
}
