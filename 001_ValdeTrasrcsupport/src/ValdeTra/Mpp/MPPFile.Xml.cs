/*
 * Loads a project from MSPDI XML, replacing the header, calendars, tasks, resources and
 * assignments held by the file. Reprocess buffers the input and checks that it starts like XML
 * with a Project root. It then reads in a fixed order: the header first, because ReadTasks takes
 * the project name and start date from it; then the calendars; then the tasks, whose UID map
 * resources and assignments are resolved against. The static helpers (Children, Text, Int, Dec,
 * Date, Minutes) never throw on missing or malformed values; each returns a fallback, so absent
 * elements become defaults rather than errors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using ValdeTra.src.support.Exceptions;

namespace ValdeTra.Mpp
{
    public partial class MPPFile
    {
        /// <summary>
        /// Groups 1–4 capture days, hours, minutes and seconds, each optionally with a fractional
        /// part. The leading "-" is allowed but not captured.
        /// </summary>
        private static readonly Regex xmlDuration = new Regex(@"^-?P(?:(\d+(?:\.\d+)?)D)?(?:T(?:(\d+(?:\.\d+)?)H)?(?:(\d+(?:\.\d+)?)M)?(?:(\d+(?:\.\d+)?)S)?)?$");

        /// <summary>
        /// Reads the project from a stream in MS Project XML (MSPDI) and schedules it. Content
        /// that is not XML, such as a binary .mpp file, ends in MPXException "kException_InvalidFile";
        /// XML that cannot be parsed in InvalidXmlException.
        /// </summary>
        public void Reprocess(Stream stream)
        {
            // The whole input is copied into memory so it can be sniffed and then parsed from the
            // start. The source stream is read to its end and left open.
            var data = new MemoryStream();
            stream.CopyTo(data);
            // Decodes up to the first 64 bytes as UTF-8, trims a BOM and whitespace, and keeps one
            // character. An empty stream yields "" and is rejected below.
            string head = new string(System.Text.Encoding.UTF8.GetString(data.ToArray(), 0, (int)Math.Min(64, data.Length)).TrimStart('\uFEFF', ' ', '\t', '\r', '\n').Take(1).ToArray());
            if (head != "<")
            {
                throw new MPXException("kException_InvalidFile");
            }
            XElement root;
            try
            {
                data.Position = 0;
                root = XDocument.Load(data).Root;
            }
            catch (XmlException e)
            {
                throw new InvalidXmlException(e);
            }
            // Only the local name is checked. The namespace is taken from the root, so documents
            // with or without the MSPDI namespace are read alike.
            if (root.Name.LocalName != "Project")
            {
                throw new MPXException("kException_InvalidFile");
            }
            XNamespace ns = root.Name.Namespace;
            ReadHeader(root, ns);
            ReadCalendar(root, ns);
            var tasksByUid = ReadTasks(root, ns);
            var resourcesByUid = new Dictionary<int, Resource>();
            // Resources with UID 0 (also the result of a missing UID) or IsNull 1 are skipped. A
            // missing MaxUnits means 1, stored as 100 %. A missing Type means 1.
            m_allResources.Clear();
            foreach (XElement r in Children(root, ns, "Resources", "Resource").Where(r => Int(r, ns, "UID") != 0 && Int(r, ns, "IsNull") != 1))
            {
                var resource = new Resource(this)
                {
                    UniqueID = Int(r, ns, "UID"),
                    ID = Int(r, ns, "ID"),
                    Name = Text(r, ns, "Name"),
                    MaxUnits = new MPPPercent(this, Dec(r, ns, "MaxUnits", 1) * 100),
                    EmailAddress = Text(r, ns, "EmailAddress"),
                    Type = new MPPResourceType((MPPResourceTypeEnum)Int(r, ns, "Type", 1)),
                };
                resource.StandardRate.Cost = Dec(r, ns, "StandardRate", 0);
                // With a duplicate UID, the map keeps the later resource, but both are added to
                // the list.
                resourcesByUid[resource.UniqueID] = resource;
                m_allResources.Add(resource);
            }
            m_allAssignments.Clear();
            foreach (XElement a in Children(root, ns, "Assignments", "Assignment"))
            {
                // Assignments are skipped when their task UID is unknown. An unknown ResourceUID,
                // such as the -65535 that Save writes, leaves the resource null. Units default to
                // 1.
                if (tasksByUid.TryGetValue(Int(a, ns, "TaskUID"), out Task task))
                {
                    resourcesByUid.TryGetValue(Int(a, ns, "ResourceUID"), out Resource resource);
                    m_allAssignments.Add(new ResourceAssignment(task, resource, Dec(a, ns, "Units", 1)));
                }
            }
            // Runs only after tasks and resources are both mapped by UID, and CalculateProject
            // runs last, after everything is in place.
            ReadReportFields(root, ns, tasksByUid, resourcesByUid);
            CalculateProject();
        }

        private void ReadHeader(XElement root, XNamespace ns)
        {
            string name = Text(root, ns, "Name");
            ProjectHeader = new ProjectHeader
            {
                ProjectTab = Text(root, ns, "Title") ?? (name == null ? string.Empty : System.IO.Path.GetFileNameWithoutExtension(name)),
                Company = Text(root, ns, "Company"),
                Manager = Text(root, ns, "Manager"),
                StartDate = Date(root, ns, "StartDate", ProjectHeader.StartDate),
                StatusDate = Date(root, ns, "StatusDate", DateTime.MinValue),
                WeekStartDay = Int(root, ns, "WeekStartDay"),
                MinutesPerDay = Int(root, ns, "MinutesPerDay", 480),
                MinutesPerWeek = Int(root, ns, "MinutesPerWeek", 2400),
                DaysPerMonth = Int(root, ns, "DaysPerMonth", 20),
                DefaultStartTime = TimeSpan.FromMinutes(Minutes(Text(root, ns, "DefaultStartTime") ?? "08:00")),
                DefaultFinishTime = TimeSpan.FromMinutes(Minutes(Text(root, ns, "DefaultFinishTime") ?? "17:00")),
            };
        }

        /// <summary>
        /// The calendars: first the project calendar (CalendarUID, else the first base calendar),
        /// whose working week the schedule runs on (DayType 1 is Sunday), then the others; each
        /// with its exceptions (the schedule does not use them).
        /// </summary>
        private void ReadCalendar(XElement root, XNamespace ns)
        {
            // The calendar list is reset to a single "Standard" entry wrapping a fresh
            // WorkCalendar. If the file has no usable calendar, the method returns and that
            // default remains.
            Calendar = new WorkCalendar();
            Calendars.Clear();
            Calendars.Add(new MPXCalendar(Calendar) { ID = 1, Name = "Standard" });
            var calendars = Children(root, ns, "Calendars", "Calendar").ToList();
            // A missing CalendarUID reads as -1 and normally matches nothing, so the first
            // calendar marked as a base calendar is used instead.
            XElement calendar = calendars.FirstOrDefault(c => Int(c, ns, "UID") == Int(root, ns, "CalendarUID", -1))
                ?? calendars.FirstOrDefault(c => Int(c, ns, "IsBaseCalendar") == 1);
            if (calendar == null)
            {
                return;
            }
            // The project calendar takes the file's UID as both ID and UniqueID.
            GetProjectCalendar().ID = GetProjectCalendar().UniqueID = Int(calendar, ns, "UID");
            GetProjectCalendar().Name = Text(calendar, ns, "Name") ?? string.Empty;
            // DayTypes outside 1–7 are skipped. Days the file does not list keep the fresh
            // WorkCalendar's setting.
            foreach (XElement day in Children(calendar, ns, "WeekDays", "WeekDay").Where(d => Int(d, ns, "DayType") >= 1 && Int(d, ns, "DayType") <= 7))
            {
                // Each period becomes [from, to] in minutes, with a ToTime of 0 read as 1440.
                // Example: 13:00–00:00 becomes [780, 1440].
                var periods = Children(day, ns, "WorkingTimes", "WorkingTime")
                    .Select(w => new[] { Minutes(Text(w, ns, "FromTime")), Minutes(Text(w, ns, "ToTime")) })
                    .Select(p => new[] { p[0], p[1] == 0 ? 1440 : p[1] });
                // DayType − 1 gives the DayOfWeek, so 1 is Sunday (0). A non-working day gets an
                // empty list even if times are listed.
                Calendar.SetDay((DayOfWeek)(Int(day, ns, "DayType") - 1), Int(day, ns, "DayWorking") == 1 ? periods.ToList() : new List<int[]>());
            }
            ReadExceptions(GetProjectCalendar(), calendar, ns);
            // The other calendars are added after the project calendar, in file order, each with
            // its UID as both ID and UniqueID.
            foreach (XElement other in calendars.Where(c => c != calendar))
            {
                var mpx = new MPXCalendar(this) { ID = Int(other, ns, "UID"), UniqueID = Int(other, ns, "UID"), Name = Text(other, ns, "Name") ?? string.Empty };
                foreach (XElement day in Children(other, ns, "WeekDays", "WeekDay").Where(d => Int(d, ns, "DayType") >= 1 && Int(d, ns, "DayType") <= 7))
                {
                    mpx.SetWorkingDay(Int(day, ns, "DayType"), Int(day, ns, "DayWorking") == 1, false);
                    ReadTimes(mpx.addCalendarHours(Int(day, ns, "DayType")), day, ns);
                }
                ReadExceptions(mpx, other, ns);
                Calendars.Add(mpx);
            }
        }

        /// <summary>
        /// Type 1 is daily, 2 yearly on a date, 3 yearly on a week day, 4 monthly on a day, 5
        /// monthly on a week day, 6 weekly (DaysOfWeek bit 0 is Sunday); Month counts from 0,
        /// MonthItem 3 is Sunday, MonthPosition 4 the last.
        /// </summary>
        private static void ReadExceptions(MPXCalendar calendar, XElement element, XNamespace ns)
        {
            foreach (XElement e in Children(element, ns, "Exceptions", "Exception"))
            {
                MPXCalendarException exception = calendar.addCalendarException(-1);
                // Without a TimePeriod child, FromDate and ToDate are read from the Exception
                // element itself.
                XElement period = e.Element(ns + "TimePeriod") ?? e;
                // The month is clamped to 1–12: a missing Month (0) gives 1, and 15 gives 12. The
                // day is clamped to that month in leap year 2000, so MonthDay 31 with month 2
                // gives 29.
                int month = Math.Max(1, Math.Min(12, Int(e, ns, "Month") + 1));
                int day = Math.Max(1, Math.Min(DateTime.DaysInMonth(2000, month), Int(e, ns, "MonthDay", 1)));
                exception.Name = Text(e, ns, "Name") ?? string.Empty;
                // A missing ToDate equals FromDate. Both are cut to the date, so the 23:59 end
                // that Save writes lands back on its own day.
                exception.FromDate = Date(period, ns, "FromDate", DateTime.MinValue).Date;
                exception.ToDate = Date(period, ns, "ToDate", exception.FromDate).Date;
                exception.IsWorking = Int(e, ns, "DayWorking") == 1;
                exception.Units = Recurrence(Int(e, ns, "Type", 1));
                // Shifted left one bit, the inverse of Save's right shift.
                exception.WeekDays = (MPXCalendarException.RecurrenceDays)(Int(e, ns, "DaysOfWeek") << 1);
                // Only the day number of MonthDay matters; it is clamped to 1–31.
                exception.MonthDay = new DateTime(2000, 1, Math.Max(1, Math.Min(31, Int(e, ns, "MonthDay", 1))));
                // A missing MonthItem reads as 0 and so gives WeekDay -2. MonthPosition is clamped
                // to 0–4.
                exception.WeekDay = Int(e, ns, "MonthItem") - 2;
                exception.MonthWeek = (MPXCalendarException.MonthWeekType)Math.Max(0, Math.Min(4, Int(e, ns, "MonthPosition")));
                exception.YearDate = new DateTime(2000, month, day);
                exception.YearMonth = month;
                ReadTimes(exception, e, ns);
            }
        }

        /// <summary>
        /// 1, and any code not listed, means Daily.
        /// </summary>
        private static MPXCalendarException.RecurrenceType Recurrence(int type)
        {
            switch (type)
            {
                case 2: return MPXCalendarException.RecurrenceType.Yearly;
                case 3: return MPXCalendarException.RecurrenceType.YearlyRelative;
                case 4: return MPXCalendarException.RecurrenceType.Monthly;
                case 5: return MPXCalendarException.RecurrenceType.MonthlyRelative;
                case 6: return MPXCalendarException.RecurrenceType.Weekly;
                default: return MPXCalendarException.RecurrenceType.Daily;
            }
        }

        /// <summary>
        /// Up to three working times; a ToTime of 0:00 is midnight at the end of the day.
        /// </summary>
        private static void ReadTimes(MPXCalendarHours hours, XElement element, XNamespace ns)
        {
            // Working times beyond the third are ignored. The index 0, 1 or 2 is cast to
            // IntervalType to choose the slot. Example: 08:00–12:00 in the first slot sets Day+480
            // to Day+720.
            var times = Children(element, ns, "WorkingTimes", "WorkingTime").Take(3).ToList();
            for (int i = 0; i < times.Count; i++)
            {
                int to = Minutes(Text(times[i], ns, "ToTime"));
                hours.SetInterval(MPXCalendarHours.Day.AddMinutes(Minutes(Text(times[i], ns, "FromTime"))), MPXCalendarHours.Day.AddMinutes(to == 0 ? 1440 : to), (IntervalType)i);
            }
        }

        private Dictionary<int, Task> ReadTasks(XElement root, XNamespace ns)
        {
            // Keeps the existing first task object as the project summary; m_allTasks must already
            // hold it. It is renamed from the header, so ReadHeader must run first.
            Task project = (Task)m_allTasks[0];
            m_allTasks.Clear();
            m_allTasks.Add(project);
            project.Name = ProjectHeader.ProjectTab;
            var byUid = new Dictionary<int, Task>();
            // Null tasks are dropped and the rest sorted by ID, so list order follows ID rather
            // than file order. A missing ID sorts as 0.
            var elements = Children(root, ns, "Tasks", "Task").Where(t => Int(t, ns, "IsNull") != 1).OrderBy(t => Int(t, ns, "ID")).ToList();
            foreach (XElement t in elements)
            {
                int uid = Int(t, ns, "UID");
                // The element with UID 0 fills in the project summary instead of creating a task,
                // and is not added a second time below.
                Task task = uid == 0 ? project : new Task(this);
                task.UniqueID = uid;
                task.Name = Text(t, ns, "Name") ?? string.Empty;
                // An unparseable GUID keeps the task's existing GUID.
                task.GUID = Guid.TryParse(Text(t, ns, "GUID"), out Guid guid) ? guid : task.GUID;
                task.OutlineLevel = Int(t, ns, "OutlineLevel", 1);
                task.Notes = Text(t, ns, "Notes") ?? string.Empty;
                task.Duration = Duration(Text(t, ns, "Duration"), Int(t, ns, "DurationFormat", 7));
                // A missing Start takes the project start date, and a missing Finish takes the
                // task's start.
                task.Start.Date = Date(t, ns, "Start", ProjectHeader.StartDate);
                task.Finish.Date = Date(t, ns, "Finish", task.Start.Date);
                task.PercentComplete.Percent = Dec(t, ns, "PercentComplete", 0);
                task.Milestone.Bool = Int(t, ns, "Milestone") == 1;
                task.Active.Bool = Int(t, ns, "Active", 1) == 1;
                task.Deadline.Date = Date(t, ns, "Deadline", DateTime.MinValue);
                task.FixedCost.Cost = Dec(t, ns, "FixedCost", 0);
                // Only baseline Number 0 is read; work is taken in hours.
                XElement baseline = t.Elements(ns + "Baseline").FirstOrDefault(b => Int(b, ns, "Number") == 0);
                if (baseline != null)
                {
                    task.BaselineStart.Date = Date(baseline, ns, "Start", DateTime.MinValue);
                    task.BaselineFinish.Date = Date(baseline, ns, "Finish", DateTime.MinValue);
                    task.BaselineDuration = Duration(Text(baseline, ns, "Duration"), Int(baseline, ns, "DurationFormat", 7));
                    task.BaselineWork = Duration(Text(baseline, ns, "Work"), (int)TimeUnitsEnum.Hours);
                    task.BaselineCost.Cost = Dec(baseline, ns, "Cost", 0);
                }
                // Only ConstraintType 4 survives, as StartNoEarlierThan. Every other type becomes
                // DateTime.MinValue, which WriteTask writes as code 0.
                task.StartNoEarlierThan = Int(t, ns, "ConstraintType") == 4 ? Date(t, ns, "ConstraintDate", DateTime.MinValue) : DateTime.MinValue;
                if (Int(t, ns, "IsSubproject") == 1)
                {
                    ReadSubproject(task, Text(t, ns, "SubprojectName") ?? string.Empty);
                }
                if (Int(t, ns, "ExternalTask") == 1)
                {
                    ReadExternalTask(task, Text(t, ns, "ExternalTaskProject") ?? string.Empty);
                }
                // With a duplicate UID, the later task wins in the map, but both are added to the
                // list.
                byUid[uid] = task;
                if (uid != 0)
                {
                    m_allTasks.Add(task);
                }
            }
            // Links are added only after every task is in the list and UpdateHierarchy has run.
            UpdateHierarchy();
            foreach (XElement t in elements)
            {
                foreach (XElement link in t.Elements(ns + "PredecessorLink"))
                {
                    // A link is skipped when its predecessor UID is unknown or when either task
                    // has ID 0.
                    if (byUid.TryGetValue(Int(link, ns, "PredecessorUID", -1), out Task pred) && pred.ID != 0 && byUid[Int(t, ns, "UID")].ID != 0)
                    {
                        // LinkLag is in tenths of a minute. Example: 4800 gives 480 minutes, which
                        // is a lag of 1 when MinutesPer returns 480 for the lag's unit. The Type
                        // defaults to 1 and is cast without a range check.
                        MPPDuration lag = Duration(null, Int(link, ns, "LagFormat", 7));
                        lag.Duration = Int(link, ns, "LinkLag") / 10m / MPPDuration.MinutesPer(this, lag.Type);
                        AddLink(pred, byUid[Int(t, ns, "UID")], (RelationEnum)Int(link, ns, "Type", 1), lag);
                    }
                }
            }
            return byUid;
        }

        /// <summary>
        /// A task that inserts the project file at path (SubprojectName): its subproject info,
        /// found when the file is there.
        /// </summary>
        internal void ReadSubproject(Task task, string path)
        {
            // File.Exists is checked once, here; it is false for an empty path, and a relative
            // path is resolved against the current directory.
            var info = new SubprojectInfo { TaskUniqueId = task.UniqueID, SubProjectPath = path, mSubprojectPath = path, mPath = path, fileExists = System.IO.File.Exists(path) };
            task.IsSubproject = true;
            task.SubPrjInfo = info;
            // Keyed by the task's UniqueID, replacing any earlier entry.
            SubProjectsInfo[task.UniqueID] = info;
        }

        /// <summary>
        /// A copy of a task of another project (ExternalTaskProject: that project's path, a
        /// backslash and the task's unique ID there).
        /// </summary>
        private void ReadExternalTask(Task task, string project)
        {
            // Example: "Plan.xml\12" gives the path "Plan.xml" and UID 12. With no backslash, the
            // whole text is the path and the UID parse fails, leaving 0.
            int separator = project.LastIndexOf('\\');
            task.ExternalTask = new MPPBool(this, true);
            task.ExternalProjectPath = separator < 0 ? project : project.Substring(0, separator);
            int.TryParse(project.Substring(separator + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out int uid);
            task.ExternalTaskUniqueID = uid;
        }

        /// <summary>
        /// An XML duration such as "PT16H0M0S", given in the unit of its format code (the
        /// estimated codes from 35 up count as their plain unit; others as days).
        /// </summary>
        private MPPDuration Duration(string text, int format)
        {
            // Estimated codes map down by 32, so 35 becomes 3. Codes not defined in TimeUnitsEnum
            // fall back to Days.
            format = format >= 35 ? format - 32 : format;
            TimeUnitsEnum unit = Enum.IsDefined(typeof(TimeUnitsEnum), format) ? (TimeUnitsEnum)format : TimeUnitsEnum.Days;
            decimal minutes = 0;
            // Null or non-matching text leaves 0 minutes.
            Match m = xmlDuration.Match(text ?? string.Empty);
            if (m.Success)
            {
                decimal[] parts = Enumerable.Range(1, 4).Select(i => m.Groups[i].Success ? decimal.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture) : 0).ToArray();
                // A day counts as 1440 minutes whatever the calendar. Example: "PT16H30M15S" gives
                // 960 + 30 + 0.25 = 990.25 minutes, and "P1DT2H" gives 1560.
                minutes = parts[0] * 1440 + parts[1] * 60 + parts[2] + parts[3] / 60;
            }
            // Expressed in the chosen unit through MinutesPer and rounded to two decimals.
            return new MPPDuration(this, Math.Round(minutes / MPPDuration.MinutesPer(this, unit), 2), unit);
        }

        private static IEnumerable<XElement> Children(XElement parent, XNamespace ns, string list, string item)
        {
            // A missing list element gives an empty sequence, never null.
            return parent.Elements(ns + list).Elements(ns + item);
        }

        private static string Text(XElement e, XNamespace ns, string name)
        {
            // Null when the element is missing; an empty element gives "".
            return e.Element(ns + name)?.Value;
        }

        private static int Int(XElement e, XNamespace ns, string name, int fallback = 0)
        {
            // Missing or unparseable text, such as "1.0", returns the fallback.
            return int.TryParse(Text(e, ns, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : fallback;
        }

        private static decimal Dec(XElement e, XNamespace ns, string name, decimal fallback)
        {
            // NumberStyles.Float allows a sign, a decimal point and an exponent, but not thousands
            // separators.
            return decimal.TryParse(Text(e, ns, name), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal value) ? value : fallback;
        }

        private static DateTime Date(XElement e, XNamespace ns, string name, DateTime fallback)
        {
            return DateTime.TryParse(Text(e, ns, name), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value) ? value : fallback;
        }

        private static int Minutes(string time)
        {
            // Example: "08:00" gives 480. Unparseable text gives 0, and fractions of a minute are
            // truncated.
            return TimeSpan.TryParse(time, CultureInfo.InvariantCulture, out TimeSpan value) ? (int)value.TotalMinutes : 0;
        }
    }
}
