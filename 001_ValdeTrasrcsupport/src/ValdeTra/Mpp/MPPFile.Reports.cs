using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ValdeTra.src.support.ProjectGoals;
using ValdeTra.Support.Collections;

namespace ValdeTra.Mpp
{
    public partial class MPPFile
    {
        private const int TaskFieldIdBase = 188743680;
        private const int ResourceFieldIdBase = 205520896;

        /// <summary>
        /// The filters the user has defined, of tasks and of resources.
        /// </summary>
        public ArrayList Filters { get; } = new ArrayList();

        /// <summary>
        /// The renamed task fields: CustomField by field ID (none where a field keeps its own
        /// title).
        /// </summary>
        public SortedList Task_Custom_Fields { get; } = new SortedList();

        public SortedList Resource_Custom_Fields { get; } = new SortedList();

        public ProjectGoalsViewModel ProjectGoalsList { get; set; } = new ProjectGoalsViewModel();

        /// <summary>
        /// The AI status reports saved with the project.
        /// </summary>
        public AiStatusReports AiStatusReportHistory { get; } = new AiStatusReports();

        /// <summary>
        /// The date formats of the file (its OptionsViewDate), as reports offer them.
        /// </summary>
        public OptionsViewDate DatePattern => OptionsViewDate;

        public Options Options { get; set; } = new Options();

        public CurrencySettings CurrencySettings { get; } = new CurrencySettings();

        /// <summary>
        /// The name of the file, as its tasks' Project field shows it.
        /// </summary>
        public string FileName => System.IO.Path.GetFileName(mFileName);

        internal string FormatDate(DateTime date, int dateFormat)
        {
            if (!OptionsViewDate.Patterns.TryGetValue(dateFormat, out DateFormat format))
            {
                format = OptionsViewDate.Patterns[OptionsViewDate.Default];
            }
            return date.ToString(format.FullPattern, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Reads what reports show beyond the schedule: renamed fields and custom field values
        /// (extended attributes), resource groups, currency and the default duration and work units.
        /// </summary>
        private void ReadReportFields(XElement root, XNamespace ns, Dictionary<int, Task> tasksByUid, Dictionary<int, Resource> resourcesByUid)
        {
            foreach (XElement attribute in Children(root, ns, "ExtendedAttributes", "ExtendedAttribute"))
            {
                int id = Int(attribute, ns, "FieldID");
                bool resource = id >= ResourceFieldIdBase;
                SortedList fields = resource ? Resource_Custom_Fields : Task_Custom_Fields;
                id -= resource ? ResourceFieldIdBase : TaskFieldIdBase;
                if (id >= 0 && id < (resource ? ColumnTitles.RESOURCE_COLUMNS_KEYS : ColumnTitles.TASK_COLUMNS_KEYS).Length)
                {
                    fields[id] = new CustomField { Name = Text(attribute, ns, "Alias") };
                }
            }
            foreach (XElement t in Children(root, ns, "Tasks", "Task"))
            {
                if (tasksByUid.TryGetValue(Int(t, ns, "UID"), out Task task))
                {
                    foreach (XElement value in t.Elements(ns + "ExtendedAttribute"))
                    {
                        task.CustomValues[Int(value, ns, "FieldID") - TaskFieldIdBase] = Text(value, ns, "Value");
                    }
                }
            }
            foreach (XElement r in Children(root, ns, "Resources", "Resource"))
            {
                if (resourcesByUid.TryGetValue(Int(r, ns, "UID"), out Resource resource))
                {
                    resource.Group = Text(r, ns, "Group");
                    foreach (XElement value in r.Elements(ns + "ExtendedAttribute"))
                    {
                        resource.CustomValues[Int(value, ns, "FieldID") - ResourceFieldIdBase] = Text(value, ns, "Value");
                    }
                }
            }
            CurrencySettings.CurrencySymbol = Text(root, ns, "CurrencySymbol") ?? CurrencySettings.CurrencySymbol;
            CurrencySettings.CurrencyDigits = Int(root, ns, "CurrencyDigits", CurrencySettings.CurrencyDigits);
            CurrencySettings.SymbolPosition = Int(root, ns, "CurrencySymbolPosition", CurrencySettings.SymbolPosition);
            int durationFormat = Int(root, ns, "DurationFormat", (int)Options.Schedule.DurationTypeUnits);
            if (Enum.IsDefined(typeof(TimeUnitsEnum), durationFormat))
            {
                Options.Schedule.DurationTypeUnits = (TimeUnitsEnum)durationFormat;
            }
            // WorkFormat codes 1 to 5 are minutes, hours, days, weeks and months.
            int workFormat = Int(root, ns, "WorkFormat", 2);
            if (workFormat >= 1 && workFormat <= 5)
            {
                Options.Schedule.WorkTypeUnits = (TimeUnitsEnum)(1 + 2 * workFormat);
            }
        }
    }
}
