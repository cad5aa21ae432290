/*
 * Turns the in-memory project into one MSPDI XML document. Save(string) opens the file and hands
 * the stream to Save(Stream), which builds the whole tree in memory from the header, calendars,
 * tasks, resources and assignments before writing anything. WriteTask and WriteCalendar build the
 * per-item elements. Every leaf goes through Element, which drops null values, so optional fields
 * are simply absent from the output. The numeric encodings (lag in tenths of minutes, day bits
 * shifted one place, months counted from 0, 24:00 written as 00:00:00) mirror what the reading
 * side undoes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// Saves the project as MS Project XML (MSPDI), with the elements Reprocess reads: the
    /// header, the calendars with their exceptions, the tasks with outline, links, constraint,
    /// progress, baseline and inserted subproject, the resources and the assignments.
    /// </summary>
    public partial class MPPFile
    {
        /// <summary>
        /// Every element is created in this namespace, so the output has it as the default
        /// namespace.
        /// </summary>
        private static readonly XNamespace mspdi = "http://schemas.microsoft.com/project";

        public void Save(string fileName)
        {
            // File.Create replaces any existing file. The using block disposes the stream even if
            // building the XML throws.
            using (var stream = File.Create(fileName))
            {
                Save(stream);
            }
        }

        public void Save(Stream stream)
        {
            MPXCalendar project = GetProjectCalendar();
            // Falls back to UID 1 when the project calendar has no positive UniqueID. The same
            // number goes into CalendarUID and into that calendar's own UID, so ReadCalendar finds
            // the project calendar by UID on reload.
            int calendarUid = project.UniqueID > 0 ? project.UniqueID : 1;
            // A null value passed to Element yields a null child, which the XElement constructor
            // skips. Empty name, company and manager are therefore omitted, while an empty Title
            // is still written as an empty element. Group tasks and group resources are left out.
            // Assignments without a task are dropped, and the rest are numbered 1, 2, … in the
            // order kept. An assignment without a resource gets ResourceUID -65535, which matches
            // no resource on reload. Unit percentages are divided by 100, so 100 % is written as
            // 1.
            var root = new XElement(mspdi + "Project",
                Element("Name", string.IsNullOrEmpty(FileName) ? null : FileName),
                Element("Title", ProjectHeader.ProjectTab),
                Element("Company", string.IsNullOrEmpty(ProjectHeader.Company) ? null : ProjectHeader.Company),
                Element("Manager", string.IsNullOrEmpty(ProjectHeader.Manager) ? null : ProjectHeader.Manager),
                Element("StartDate", XmlDate(ProjectHeader.StartDate)),
                Element("StatusDate", ProjectHeader.StatusDate == DateTime.MinValue ? null : XmlDate(ProjectHeader.StatusDate)),
                Element("WeekStartDay", ProjectHeader.WeekStartDay),
                Element("MinutesPerDay", ProjectHeader.MinutesPerDay),
                Element("MinutesPerWeek", ProjectHeader.MinutesPerWeek),
                Element("DaysPerMonth", ProjectHeader.DaysPerMonth),
                Element("DefaultStartTime", ProjectHeader.DefaultStartTime.ToString(@"hh\:mm\:ss", CultureInfo.InvariantCulture)),
                Element("DefaultFinishTime", ProjectHeader.DefaultFinishTime.ToString(@"hh\:mm\:ss", CultureInfo.InvariantCulture)),
                Element("CalendarUID", calendarUid),
                new XElement(mspdi + "Calendars", Calendars.Cast<MPXCalendar>().Select(c => WriteCalendar(c, c == project ? calendarUid : c.UniqueID, c == project))),
                new XElement(mspdi + "Tasks", m_allTasks.Cast<Task>().Where(t => !t.IsGroup).Select(WriteTask)),
                new XElement(mspdi + "Resources", m_allResources.Cast<Resource>().Where(r => !r.IsGroup).Select(r => new XElement(mspdi + "Resource",
                    Element("UID", r.UniqueID),
                    Element("ID", r.ID),
                    Element("Name", r.Name),
                    Element("Type", (int)(r.Type?.ResourceType ?? MPPResourceTypeEnum.Work)),
                    Element("EmailAddress", r.EmailAddress),
                    Element("MaxUnits", Number(r.MaxUnits.Percent / 100)),
                    Element("StandardRate", Number(r.StandardRate.Cost))))),
                new XElement(mspdi + "Assignments", m_allAssignments.Where(a => a.Task != null).Select((a, i) => new XElement(mspdi + "Assignment",
                    Element("UID", i + 1),
                    Element("TaskUID", a.Task.UniqueID),
                    Element("ResourceUID", a.Resource?.UniqueID ?? -65535),
                    Element("Units", Number(a.Units.Percent / 100))))));
            // Writes an XML declaration with encoding utf-8 and standalone yes.
            new XDocument(new XDeclaration("1.0", "utf-8", "yes"), root).Save(stream);
        }

        private XElement WriteTask(Task task)
        {
            // PercentComplete is written as 0–100, not divided like MaxUnits. ConstraintType is
            // derived solely from StartNoEarlierThan: 4 with a ConstraintDate when that date is
            // set, otherwise 0 and no date. The (object)1 casts give both branches of the
            // conditional a common type, and null removes the element. ExternalTaskProject joins
            // the path and the task's unique ID with a backslash, which ReadExternalTask splits at
            // the last backslash.
            XElement element = new XElement(mspdi + "Task",
                Element("UID", task.UniqueID),
                Element("ID", task.ID),
                Element("Name", task.Name),
                Element("GUID", task.GUID.ToString()),
                Element("OutlineLevel", task.OutlineLevel),
                Element("Notes", task.Notes),
                Element("Duration", XmlDuration(task.Duration)),
                Element("DurationFormat", (int)task.Duration.Type),
                Element("Start", XmlDate(task.Start.Date)),
                Element("Finish", XmlDate(task.Finish.Date)),
                Element("PercentComplete", Number(task.PercentComplete.Percent)),
                Element("Milestone", task.Milestone.Bool ? 1 : 0),
                Element("Summary", task.IsSummary ? 1 : 0),
                Element("Active", task.Active.Bool ? 1 : 0),
                Element("Deadline", task.Deadline.Date == DateTime.MinValue ? null : XmlDate(task.Deadline.Date)),
                Element("FixedCost", Number(task.FixedCost.Cost)),
                Element("ConstraintType", task.StartNoEarlierThan == DateTime.MinValue ? 0 : 4),
                Element("ConstraintDate", task.StartNoEarlierThan == DateTime.MinValue ? null : XmlDate(task.StartNoEarlierThan)),
                Element("IsSubproject", task.IsSubproject ? (object)1 : null),
                Element("SubprojectName", task.IsSubproject ? task.SubPrjInfo?.SubProjectPath : null),
                Element("ExternalTask", task.ExternalTask?.Bool == true ? (object)1 : null),
                Element("ExternalTaskProject", task.ExternalTask?.Bool == true ? task.ExternalProjectPath + "\\" + task.ExternalTaskUniqueID : null));
            // One PredecessorLink child per predecessor, placed inside the successor's Task
            // element.
            foreach (MPPRelation link in task.Predecessors)
            {
                element.Add(new XElement(mspdi + "PredecessorLink",
                    Element("PredecessorUID", link.RelTask.UniqueID),
                    Element("Type", (int)link.Type),
                    Element("LinkLag", Math.Round(link.Duration.Minutes * 10)),
                    Element("LagFormat", (int)link.Duration.Type)));
            }
            // A baseline is written only when its start is set. It is always written as Number 0,
            // the only baseline ReadTasks looks for.
            if (task.BaselineStart.Date != DateTime.MinValue)
            {
                element.Add(new XElement(mspdi + "Baseline",
                    Element("Number", 0),
                    Element("Start", XmlDate(task.BaselineStart.Date)),
                    Element("Finish", XmlDate(task.BaselineFinish.Date)),
                    Element("Duration", XmlDuration(task.BaselineDuration)),
                    Element("DurationFormat", (int)task.BaselineDuration.Type),
                    Element("Work", XmlDuration(task.BaselineWork)),
                    Element("Cost", Number(task.BaselineCost.Cost))));
            }
            return element;
        }

        /// <summary>
        /// DayType 1 is Sunday; a base calendar with its week and exceptions (type codes as
        /// ReadExceptions reads them).
        /// </summary>
        private static XElement WriteCalendar(MPXCalendar calendar, int uid, bool isProject)
        {
            // Day numbers 1–7 index Hours from 0. Non-working days get no WorkingTimes element,
            // because WorkingTimes(null) returns null.
            var days = Enumerable.Range(1, 7).Select(day => new XElement(mspdi + "WeekDay",
                Element("DayType", day),
                Element("DayWorking", calendar.isWorkingDay(day) ? 1 : 0),
                WorkingTimes(calendar.isWorkingDay(day) ? calendar.Hours[day - 1] : null)));
            // ToDate is written as 23:59 of the last day, and ReadExceptions keeps only the date
            // part. DaysOfWeek is shifted right one bit, and the reader shifts it back left. Month
            // is YearMonth − 1 (0-based). MonthItem is WeekDay + 2: WeekDay 1 gives 3, and the
            // reader subtracts 2 again. Only working exceptions carry times.
            var exceptions = calendar.Exceptions.Select(e => new XElement(mspdi + "Exception",
                Element("Name", e.Name),
                new XElement(mspdi + "TimePeriod", Element("FromDate", XmlDate(e.FromDate)), Element("ToDate", XmlDate(e.ToDate.Date.AddDays(1).AddMinutes(-1)))),
                Element("DayWorking", e.IsWorking ? 1 : 0),
                Element("Type", RecurrenceCode(e.Units)),
                Element("DaysOfWeek", (int)e.WeekDays >> 1),
                Element("Month", e.YearMonth - 1),
                Element("MonthDay", e.Units == MPXCalendarException.RecurrenceType.Yearly ? e.YearDate.Day : e.MonthDay.Day),
                Element("MonthItem", e.WeekDay + 2),
                Element("MonthPosition", (int)e.MonthWeek),
                WorkingTimes(e.IsWorking ? e : null)));
            // The project calendar and any calendar without a base calendar are marked as base
            // calendars.
            return new XElement(mspdi + "Calendar",
                Element("UID", uid),
                Element("Name", calendar.Name),
                Element("IsBaseCalendar", isProject || calendar.BaseCalendar == null ? 1 : 0),
                new XElement(mspdi + "WeekDays", days),
                new XElement(mspdi + "Exceptions", exceptions));
        }

        /// <summary>
        /// A null argument gives a null element, so the caller's element gets no WorkingTimes
        /// child. Null intervals are skipped.
        /// </summary>
        private static XElement WorkingTimes(MPXCalendarHours hours)
        {
            if (hours == null)
            {
                return null;
            }
            return new XElement(mspdi + "WorkingTimes", hours.Intervals.Where(i => i != null).Select(i => new XElement(mspdi + "WorkingTime",
                Element("FromTime", Time(i.Item1)),
                Element("ToTime", Time(i.Item2)))));
        }

        private static string Time(TimeSpan time)
        {
            // A time of 24:00 or more (end of day) is written as 00:00:00. ReadCalendar and
            // ReadTimes turn a ToTime of 0 back into 1440 minutes.
            return time.TotalMinutes >= 1440 ? "00:00:00" : time.ToString(@"hh\:mm\:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The inverse of Recurrence in the reader. Daily, and any type not listed, maps to 1.
        /// </summary>
        private static int RecurrenceCode(MPXCalendarException.RecurrenceType type)
        {
            switch (type)
            {
                case MPXCalendarException.RecurrenceType.Yearly: return 2;
                case MPXCalendarException.RecurrenceType.YearlyRelative: return 3;
                case MPXCalendarException.RecurrenceType.Monthly: return 4;
                case MPXCalendarException.RecurrenceType.MonthlyRelative: return 5;
                case MPXCalendarException.RecurrenceType.Weekly: return 6;
                default: return 1;
            }
        }

        /// <summary>
        /// Returning null for a null value is what lets optional fields disappear from the output.
        /// </summary>
        private static XElement Element(string name, object value)
        {
            return value == null ? null : new XElement(mspdi + name, value);
        }

        private static string XmlDate(DateTime date)
        {
            // No time-zone offset, and no fraction of a second.
            return date.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static string Number(decimal value)
        {
            // Invariant culture, so the decimal point is always '.'. Up to four decimals, trailing
            // zeros dropped: 1.5000 gives "1.5", and 1.23456 gives "1.2346".
            return value.ToString("0.####", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The duration as XML writes it, "PT16H0M0S".
        /// </summary>
        private static string XmlDuration(MPPDuration duration)
        {
            // Example: 990.25 minutes gives 16 hours with 30.25 minutes left over, that is 30
            // minutes and 15 seconds: "PT16H30M15S". Days are never used, so 1440 minutes gives
            // "PT24H0M0S". A negative duration is prefixed with "-".
            decimal minutes = Math.Abs(duration.Minutes);
            int hours = (int)(minutes / 60);
            decimal rest = minutes - hours * 60;
            return (duration.Minutes < 0 ? "-" : string.Empty) + "PT" + hours.ToString(CultureInfo.InvariantCulture) + "H" + Math.Floor(rest).ToString(CultureInfo.InvariantCulture) + "M" + Math.Round((rest - Math.Floor(rest)) * 60).ToString(CultureInfo.InvariantCulture) + "S";
        }
    }
}
