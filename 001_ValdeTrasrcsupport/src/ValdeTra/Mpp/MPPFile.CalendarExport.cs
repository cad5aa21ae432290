using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The export of tasks to a calendar program, as an iCalendar (RFC 5545) file.
    /// </summary>
    public partial class MPPFile
    {
        /// <summary>
        /// One event per task, titled with its name, from its start to its finish: at the task's
        /// times with includeTimes, else over its whole days. The event's details hold a line for
        /// each part asked for: the name, the notes and the names of the resources assigned.
        /// A reminder of TimeSpan.MinValue sets no alarm; another sets one that far from the start
        /// (a negative one before it).
        /// </summary>
        public Stream GetCalendarStream(List<Task> tasks, TimeSpan reminder, bool includeTimes, bool includeTitle, bool includeNotes, bool includeResources)
        {
            var lines = new List<string> { "BEGIN:VCALENDAR", "VERSION:2.0", "PRODID:-//ValdeTra//Project//EN" };
            string stamp = DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
            foreach (Task task in tasks)
            {
                var details = new List<string>();
                if (includeTitle)
                {
                    details.Add(task.Name);
                }
                if (includeNotes && !string.IsNullOrEmpty(task.Notes))
                {
                    details.Add(task.Notes);
                }
                string resources = task.GetTaskFieldText(49, 255, Lang);
                if (includeResources && !string.IsNullOrEmpty(resources))
                {
                    details.Add(resources);
                }
                lines.Add("BEGIN:VEVENT");
                lines.Add("UID:" + task.GUID);
                lines.Add("DTSTAMP:" + stamp);
                lines.Add(includeTimes ? "DTSTART:" + CalendarTime(task.Start.Date) : "DTSTART;VALUE=DATE:" + CalendarDay(task.Start.Date));
                lines.Add(includeTimes ? "DTEND:" + CalendarTime(task.Finish.Date) : "DTEND;VALUE=DATE:" + CalendarDay(task.Finish.Date.AddDays(1)));
                lines.Add("SUMMARY:" + CalendarText(task.Name));
                if (details.Count > 0)
                {
                    lines.Add("DESCRIPTION:" + CalendarText(string.Join("\n", details)));
                }
                if (reminder != TimeSpan.MinValue)
                {
                    lines.Add("BEGIN:VALARM");
                    lines.Add("ACTION:DISPLAY");
                    lines.Add("DESCRIPTION:" + CalendarText(task.Name));
                    lines.Add("TRIGGER:" + (reminder < TimeSpan.Zero ? "-" : string.Empty) + "PT" + (long)Math.Abs(reminder.TotalMinutes) + "M");
                    lines.Add("END:VALARM");
                }
                lines.Add("END:VEVENT");
            }
            lines.Add("END:VCALENDAR");
            var text = new StringBuilder();
            foreach (string line in lines)
            {
                // A line longer than 75 characters goes on in lines that start with a space.
                int length = Math.Min(75, line.Length);
                text.Append(line, 0, length).Append("\r\n");
                for (int i = length; i < line.Length; i += 74)
                {
                    text.Append(' ').Append(line, i, Math.Min(74, line.Length - i)).Append("\r\n");
                }
            }
            return new MemoryStream(new UTF8Encoding(false).GetBytes(text.ToString()));
        }

        private static string CalendarTime(DateTime time)
        {
            return time.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
        }

        private static string CalendarDay(DateTime day)
        {
            return day.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        private static string CalendarText(string text)
        {
            return (text ?? string.Empty).Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\n").Replace("\n", "\\n");
        }
    }
}
