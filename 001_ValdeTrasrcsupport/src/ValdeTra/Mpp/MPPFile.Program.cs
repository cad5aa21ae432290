using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ValdeTra.support.UserActivity;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// What the program asks of a file beyond the schedule: dashboards, the resource pool,
    /// subprojects, the user's activity and the lookups by ID.
    /// </summary>
    public partial class MPPFile : IDisposable
    {
        private static readonly Regex email = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public enum MergePoolCheckResult
        {
            Ok,
            Empty,
            Duplicate,
            WrongFormat,
        }

        /// <summary>
        /// Why a new date asks the user: the task starts on a nonworking day (WEEKEND), finishes
        /// on one (HOLIDAY) or starts before the project.
        /// </summary>
        public enum AlertType
        {
            WEEKEND,
            HOLIDAY,
            BEFOREPROJECTSTART,
        }

        /// <summary>
        /// What the user chose: keep the old date (CANCEL), move the task to working time, keep
        /// the date as given, or make the week's working days those chosen (ADJUST).
        /// </summary>
        public enum AlertResult
        {
            CANCEL,
            MOVE,
            KEEP,
            ADJUST,
        }

        /// <summary>
        /// Merging another file's resources into this one matches them by name (not kept per file).
        /// </summary>
        public static bool MasterMergeResources { get; set; }

        /// <summary>
        /// The file is a dashboard: its rows are the summaries of the projects it lists.
        /// </summary>
        public bool IsDashboardFile { get; set; }

        public bool IsDashboard => IsDashboardFile;

        /// <summary>
        /// The file is being read as a part of a dashboard.
        /// </summary>
        public bool IsDashboardProject { get; set; }

        /// <summary>
        /// The dashboard's projects, each "type:{0 local, 1 URL, 2 cloud drive}path:{path}".
        /// </summary>
        public ArrayList DashboardProjects { get; set; } = new ArrayList();

        /// <summary>
        /// The field IDs of the dashboard's columns.
        /// </summary>
        public ArrayList DashboardColumns { get; set; } = new ArrayList();

        /// <summary>
        /// The dashboard shows only each project's summary task.
        /// </summary>
        public bool DashboardQuickProcessing { get; set; }

        /// <summary>
        /// A dashboard's parts look for their files in subfolders too.
        /// </summary>
        public bool SearchSubfolders { get; set; }

        /// <summary>
        /// The file was read from (or is kept as) MS Project XML.
        /// </summary>
        public bool IsXML { get; set; }

        /// <summary>
        /// The password that protects the project's editing; empty when it is not protected.
        /// </summary>
        public string PasswordProtection { get; set; } = string.Empty;

        /// <summary>
        /// The names of the base calendars a task or the project can be scheduled on.
        /// </summary>
        public List<string> BaseCalendars => Calendars.Cast<MPXCalendar>().Where(c => c.BaseCalendar == null).Select(c => c.Name).ToList();

        public List<ResourceAssignment> AllResourceAssignments => m_allAssignments;

        /// <summary>
        /// The parts of the file's split tasks.
        /// </summary>
        public List<MPXTaskSplit> TaskSplits { get; } = new List<MPXTaskSplit>();

        /// <summary>
        /// A dashboard's resources of all its projects by name.
        /// </summary>
        public SortedDictionary<string, Resource> AllResourcesMerged { get; set; }

        /// <summary>
        /// The enterprise custom fields of tasks and resources by field ID.
        /// </summary>
        public Dictionary<int, CustomField> Task_Enterprise_Extra_Fields { get; } = new Dictionary<int, CustomField>();

        public Dictionary<int, CustomField> Resource_Enterprise_Extra_Fields { get; } = new Dictionary<int, CustomField>();

        /// <summary>
        /// The project summary task (row 0); setting it replaces that row.
        /// </summary>
        public Task ProjectTask
        {
            get => (Task)m_allTasks[0];
            set => m_allTasks[0] = value;
        }

        /// <summary>
        /// A file with no task but its project summary task and no resource.
        /// </summary>
        public bool IsEmptyFile => m_allTasks.Count <= 1 && m_allResources.Count == 0;

        public Task getTaskByID(int id)
        {
            return GetTaskById(id);
        }

        public MPXCalendar getCalendarByUniqueID(int uniqueId)
        {
            return Calendars.Cast<MPXCalendar>().FirstOrDefault(c => c.UniqueID == uniqueId);
        }

        /// <summary>
        /// The resource row that stands for the assignments without a resource (the views'
        /// unassigned row).
        /// </summary>
        public Resource GetNewUnassigned()
        {
            return new Resource(this) { Name = Text("kUnassigned", "Unassigned") };
        }

        /// <summary>
        /// The rolled-up values of a summary: work and cost from its children, dates kept.
        /// </summary>
        public void SetMetricsForTask(Task task)
        {
            var children = task.ChildTasks.ToList();
            if (children.Count == 0)
            {
                return;
            }
            task.Work = new MPPDuration(this, children.Sum(c => c.Work.Duration), TimeUnitsEnum.Hours);
            task.Cost = new MPPCost(this, children.Sum(c => c.Cost.Cost));
        }

        /// <summary>
        /// Renumbers the resources by position and reschedules (after resources were added).
        /// </summary>
        public void reprocessResourceData()
        {
            for (int i = 0; i < m_allResources.Count; i++)
            {
                ((Resource)m_allResources[i]).ID = i + 1;
            }
            CalculateProject();
        }

        /// <summary>
        /// What merging the selected team members would do: Empty when none is selected or a name
        /// is blank, Duplicate when two have one name, WrongFormat for an e-mail address that is
        /// not one.
        /// </summary>
        public MergePoolCheckResult MergePoolCheck(List<PoolResource> resources, bool replace)
        {
            var selected = resources.Where(r => r.Selected).ToList();
            if (selected.Count == 0 || selected.Any(r => string.IsNullOrWhiteSpace(r.Name)))
            {
                return MergePoolCheckResult.Empty;
            }
            if (selected.GroupBy(r => r.Name.Trim(), StringComparer.CurrentCultureIgnoreCase).Any(g => g.Count() > 1))
            {
                return MergePoolCheckResult.Duplicate;
            }
            if (selected.Any(r => !string.IsNullOrEmpty(r.Email) && !email.IsMatch(r.Email)))
            {
                return MergePoolCheckResult.WrongFormat;
            }
            return MergePoolCheckResult.Ok;
        }

        /// <summary>
        /// Adds the selected team members as resources; one whose name the file has gets the
        /// e-mail address when replace (or when it has none).
        /// </summary>
        public void MergePool(List<PoolResource> resources, bool replace)
        {
            foreach (PoolResource member in resources.Where(r => r.Selected))
            {
                Resource resource = m_allResources.Cast<Resource>().FirstOrDefault(r => string.Equals(r.Name, member.Name.Trim(), StringComparison.CurrentCultureIgnoreCase));
                if (resource == null)
                {
                    resource = new Resource(this)
                    {
                        ID = m_allResources.Count + 1,
                        UniqueID = m_allResources.Cast<Resource>().Select(r => r.UniqueID).DefaultIfEmpty(0).Max() + 1,
                        Name = member.Name.Trim(),
                    };
                    m_allResources.Add(resource);
                }
                if (replace || string.IsNullOrEmpty(resource.EmailAddress))
                {
                    resource.EmailAddress = member.Email;
                }
            }
        }

        /// <summary>
        /// Inserts the subproject file at the task of taskUniqueId (formerly oldTaskUniqueId):
        /// the task shows the subproject's summary and keeps where it came from; the subproject's
        /// tasks are outlined below the task (their level in their file kept as OutlineLevelOriginal).
        /// </summary>
        public void LoadSubproject(MPPFile subproject, int taskUniqueId, int oldTaskUniqueId, SubprojectInfo info, Lang lang, string password)
        {
            Task task = getTaskByUniqueID(taskUniqueId) ?? getTaskByUniqueID(oldTaskUniqueId);
            if (task == null)
            {
                throw new ArgumentException(nameof(taskUniqueId));
            }
            subproject.Lang = lang;
            subproject.ParentTask = task;
            info.subFile = subproject;
            info.TaskUniqueId = task.UniqueID;
            info.fileExists = true;
            task.SubPrjInfo = info;
            task.IsSubproject = true;
            task.Name = subproject.ProjectHeader.ProjectTab;
            subproject.ProjectHeader.StartDate = task.Start.Date;
            subproject.CalculateProject();
            task.Start.Date = subproject.ProjectTask.Start.Date;
            task.Finish.Date = subproject.ProjectTask.Finish.Date;
            task.Duration = new MPPDuration(this, subproject.ProjectTask.Duration.Duration, subproject.ProjectTask.Duration.Type);
            foreach (Task subtask in subproject.AllTasks.Cast<Task>().Skip(1))
            {
                int level = subtask.OutlineLevelOriginal;
                subtask.OutlineLevelOriginal = level;
                subtask.OutlineLevel = level + task.OutlineLevel;
            }
        }

        /// <summary>
        /// Works out the outline and schedule again after the structure changed.
        /// </summary>
        public void updateStructure()
        {
            UpdateHierarchy();
            CalculateProject();
        }

        public void Dispose()
        {
            foreach (ViewData view in Views.Values)
            {
                view.Dispose();
            }
            m_allTasks.Clear();
            m_allResources.Clear();
            m_allAssignments.Clear();
        }
    }

    /// <summary>
    /// A team member offered for the file's resources.
    /// </summary>
    public class PoolResource
    {
        public PoolResource(string name, string email, bool selected)
        {
            Name = name;
            Email = email;
            Selected = selected;
        }

        public string Name { get; set; }

        public string Email { get; set; }

        public bool Selected { get; set; }
    }

    /// <summary>
    /// How a recurring task repeats; its summary is named after it.
    /// </summary>
    public class RecurringTask
    {
        public string Name { get; set; }
    }
}
