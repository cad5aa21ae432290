using System;
using System.Globalization;
using System.Linq;
using ValdeTra.Mpp;

namespace ValdeTra.src.util
{
    public static class DateUtil
    {
        /// <summary>
        /// Whether a typed date carries a time of its own: its parsed time is not midnight, or the
        /// text holds a time separator or an AM/PM designator.
        /// </summary>
        public static bool HasTextExplicitTime(string text, DateTime date, string[] separators)
        {
            if (date.TimeOfDay != TimeSpan.Zero)
            {
                return true;
            }
            var format = CultureInfo.CurrentCulture.DateTimeFormat;
            return separators.Concat(new[] { format.AMDesignator, format.PMDesignator })
                .Any(s => !string.IsNullOrEmpty(s) && text.IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// The day of date at the project's default start time, or default finish time for a finish.
        /// </summary>
        public static DateTime AddDefaultStartOrEndTimeOfDay(MPPFile file, DateTime date, bool isFinish)
        {
            ProjectHeader header = file?.ProjectHeader ?? new ProjectHeader();
            return date.Date + (isFinish ? header.DefaultFinishTime : header.DefaultStartTime);
        }
    }
}
