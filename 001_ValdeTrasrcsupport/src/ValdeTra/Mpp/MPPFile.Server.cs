using System;
using System.Linq;
using System.Text;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// What a load from a project server builds the file with: tasks, resources and calendars
    /// added one by one, the lookups by ID, the working-time and default settings, and the
    /// load progress reported on the way.
    /// </summary>
    public partial class MPPFile
    {

        public delegate void LoadProgressChangedDelegate(int newValue);

        public event LoadProgressChangedDelegate LoadProgressChanged;

        /// <summary>
        /// Where the file is kept (empty for a plan read from a server).
        /// </summary>
        public string Path { get; set; } = string.Empty;

        /// <summary>
        /// The local path of the project this file was opened from.
        /// </summary>
        public string ProjectPath { get; set; } = string.Empty;

        public SortedList TasksUniqueIDs { get; set; } = new SortedList();

        public SortedList<int, Task> TasksIDs { get; set; } = new SortedList<int, Task>();

        public SortedList AssignmentsByAssignID { get; } = new SortedList();

        public SortedList SubProjectsInfo { get; } = new SortedList();

        public DateTimeSettings DateTimeSettings { get; } = new DateTimeSettings();

        public ResourcePoolInfo ResourcePool { get; } = new ResourcePoolInfo();

        public string CurrencyFormat { get; private set; } = string.Empty;

        /// <summary>
        /// The earliest task start, or the project start when no task starts earlier.
        /// </summary>
        public DateTime EarliestStart => m_allTasks.Cast<Task>().Select(t => t.Start.Date).Where(d => d != DateTime.MinValue).DefaultIfEmpty(ProjectHeader.StartDate).Min();

        public static Task[] ToArrayOfTasks(ArrayList tasks)
        {
            return tasks.Cast<Task>().ToArray();
        }

        public void RaiseLoadProgressChanged(int percent)
        {
            LoadProgressChanged?.Invoke(percent);
        }

        public Task addTask()
        {
            var task = new Task(this);
            m_allTasks.Add(task);
            return task;
        }

        public Resource addResource()
        {
            var resource = new Resource(this);
            m_allResources.Add(resource);
            return resource;
        }

        public MPXCalendar addBaseCalendar()
        {
            var calendar = new MPXCalendar(this);
            Calendars.Add(calendar);
            return calendar;
        }

        public MPXCalendar addResourceCalendar(int baseCalendarUniqueID)
        {
            var calendar = new MPXCalendar(this, getBaseCalendarByUniqueID(baseCalendarUniqueID) ?? GetProjectCalendar());
            Calendars.Add(calendar);
            return calendar;
        }

        public MPXCalendar getBaseCalendarByUniqueID(int uniqueID)
        {
            return Calendars.Cast<MPXCalendar>().FirstOrDefault(c => c.UniqueID == uniqueID && c.BaseCalendar == null);
        }

        public Resource getResourceByUniqueID(int uniqueID)
        {
            return m_allResources.Cast<Resource>().FirstOrDefault(r => r.UniqueID == uniqueID);
        }

        /// <summary>
        /// Builds the currency format from the currency settings (symbol before or after the
        /// amount); a non-empty pattern is taken as it is.
        /// </summary>
        public void UpdateCurrencyFormat(string pattern)
        {
            string amount = "#,##0" + (CurrencySettings.CurrencyDigits > 0 ? "." + new string('0', CurrencySettings.CurrencyDigits) : "");
            CurrencyFormat = pattern != "" ? pattern : CurrencySettings.SymbolPosition == 0 ? CurrencySettings.CurrencySymbol + amount : amount + CurrencySettings.CurrencySymbol;
        }

        /// <summary>
        /// Notes text as an RTF document.
        /// </summary>
        public string GetNotesRTF(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            var rtf = new StringBuilder(@"{\rtf1\ansi ");
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                else if (c == '\n') rtf.Append(@"\par ");
                else if (c == '\r') continue;
                else if (c > 127) rtf.Append(@"\u").Append((int)c).Append('?');
                else rtf.Append(c);
            }
            return rtf.Append('}').ToString();
        }

        /// <summary>
        /// After a load: the tasks' parents and summaries from the outline, the project dates
        /// from the tasks.
        /// </summary>
        public void PostProcessing()
        {
            UpdateHierarchy();
            var tasks = m_allTasks.Cast<Task>().Where(t => t.UniqueID > 0 && t.Start.Date != DateTime.MinValue).ToList();
            if (tasks.Count > 0)
            {
                ProjectHeader.StartDate = tasks.Min(t => t.Start.Date);
                ProjectHeader.FinishDate = tasks.Max(t => t.Finish.Date);
            }
        }
    }
}
