using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// One of the date formats the user can choose; the patterns are .NET custom date formats.
    /// </summary>
    public class DateFormat
    {
        private readonly string datePattern;

        public DateFormat(string datePattern, string timePattern)
        {
            this.datePattern = datePattern;
            TimePattern = timePattern;
        }

        public string TimePattern { get; }

        internal string DatePattern => datePattern;

        public string FullPattern => (datePattern + " " + TimePattern).Trim();

        public override string ToString()
        {
            return FullPattern;
        }
    }

    /// <summary>
    /// The date formats by their ID (the MS Project DateFormat code less one) and the one in use.
    /// </summary>
    public class OptionsViewDate
    {
        private const string Time = "h:mm tt";

        public DatePatterns Patterns { get; } = new DatePatterns
        {
            [0] = new DateFormat("M/d/yy", Time),
            [1] = new DateFormat("M/d/yy", ""),
            [2] = new DateFormat("MMMM d, yyyy", Time),
            [3] = new DateFormat("MMMM d, yyyy", ""),
            [4] = new DateFormat("MMM d", Time),
            [5] = new DateFormat("MMM d \\'yy", ""),
            [6] = new DateFormat("MMMM d", ""),
            [7] = new DateFormat("MMM d", ""),
            [8] = new DateFormat("ddd M/d/yy", Time),
            [9] = new DateFormat("ddd M/d/yy", ""),
            [10] = new DateFormat("ddd MMM d, \\'yy", ""),
            [11] = new DateFormat("ddd", Time),
            [12] = new DateFormat("M/d", ""),
            [13] = new DateFormat("d", ""),
            [14] = new DateFormat("", Time),
            [15] = new DateFormat("ddd MMM d", ""),
            [16] = new DateFormat("ddd M/d", ""),
            [17] = new DateFormat("ddd d", ""),
            [18] = new DateFormat("\\Www/d", ""),
            [19] = new DateFormat("\\Www/d/yy", Time),
            [20] = new DateFormat("M/d/yyyy", ""),
        };

        public int Default { get; set; } = 1;

        /// <summary>
        /// The sample date the formats are shown with.
        /// </summary>
        public DateTime DateTemplate { get; set; } = new DateTime(2009, 1, 28, 12, 33, 0);

        /// <summary>
        /// The pattern IDs in the order they are listed (by position).
        /// </summary>
        public ValdeTra.Support.Collections.SortedList OrderList
        {
            get
            {
                var list = new ValdeTra.Support.Collections.SortedList();
                foreach (int id in Patterns.Keys)
                    list.Add(list.Count, id);
                return list;
            }
        }

        /// <summary>
        /// The formats a chart's timescale can label its dates with in that unit, each with the
        /// sample date written in it: those with a time for minutes and hours, those with a day
        /// and no time for days and weeks, those with a month and a year and no time for longer
        /// units.
        /// </summary>
        public List<TimescaleSample> GetTimescaleSamples(ChartTimescaleUnits units)
        {
            Func<DateFormat, bool> fits;
            switch (units)
            {
                case ChartTimescaleUnits.Minutes:
                case ChartTimescaleUnits.Hours:
                    fits = f => f.TimePattern.Length > 0;
                    break;
                case ChartTimescaleUnits.Days:
                case ChartTimescaleUnits.Weeks:
                    fits = f => f.TimePattern.Length == 0 && f.DatePattern.Contains("d");
                    break;
                default:
                    fits = f => f.TimePattern.Length == 0 && f.DatePattern.Contains("M") && f.DatePattern.Contains("y");
                    break;
            }
            return Patterns.Where(p => fits(p.Value)).Select(p => new TimescaleSample(p.Key, GetDate(DateTemplate, p.Key, null))).ToList();
        }

        /// <summary>
        /// The date written in the default format in the file's language.
        /// </summary>
        public string GetDefaultDate(DateTime date, MPPFile file)
        {
            return GetDate(date, Patterns.ContainsKey(Default) ? Default : 1, file);
        }

        /// <summary>
        /// The date written with pattern id in the file's language.
        /// </summary>
        public string GetDate(DateTime date, int id, MPPFile file)
        {
            return date.ToString(Patterns[id].FullPattern, file?.Lang?.FileCulture ?? CultureInfo.CurrentCulture);
        }
    }

    public enum DatePattern : byte
    {
        DEFAULT = 255,
    }

    public class DatePatterns : Dictionary<int, DateFormat>
    {
        public bool Contains(int id)
        {
            return ContainsKey(id);
        }
    }

    public static class MPPDatePattern
    {
        public static string GetDateSeparator(DateTimeFormatInfo format)
        {
            return format.DateSeparator;
        }
    }
}
