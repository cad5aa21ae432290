using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ValdeTra.support.Validators;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// An amount of time in one unit. Working units turn into minutes through the project's
    /// hours per day, hours per week and days per month; elapsed units count every hour.
    /// </summary>
    public class MPPDuration
    {
        private static readonly Regex pattern = new Regex(@"^\s*(-?\d*[.,]?\d+)\s*([a-z]*)\s*\??\s*$", RegexOptions.IgnoreCase);

        public MPPDuration(MPPFile file, decimal duration, TimeUnitsEnum type)
        {
            ParentFile = file;
            Duration = duration;
            Type = type;
        }

        /// <summary>
        /// A duration as MS Project stores it: value in tenths of a minute, format the duration
        /// format code (its unit; code + 32 marks an estimate, a code that is no unit counts days).
        /// </summary>
        public MPPDuration(MPPFile file, double value, int format, bool estimated = false)
        {
            ParentFile = file;
            Type = MPPUtility.getDurationUnits(format);
            Duration = (decimal)value / 10m / MinutesPer(file, Type);
            Estimated = estimated || format > 32;
        }

        /// <summary>
        /// The span in the given unit; durations here are never marked estimated.
        /// </summary>
        public MPPDuration(MPPFile file, TimeSpan span, TimeUnitsEnum type, bool estimated)
            : this(file, Math.Round((decimal)span.TotalMinutes / MinutesPer(file, type), 2), type)
        {
        }

        /// <summary>
        /// An amount in a unit, marked estimated or not; with standardUnits expressed in the
        /// project's duration unit instead.
        /// </summary>
        public MPPDuration(MPPFile file, decimal duration, TimeUnitsEnum type, bool estimated, bool standardUnits)
            : this(file, duration, type)
        {
            Estimated = estimated;
            if (standardUnits)
            {
                SetStandardUnits();
            }
        }

        /// <summary>
        /// A duration as typed in a cell ("3 d", "4.5h"); empty text is no time, in the project's
        /// duration unit.
        /// </summary>
        public MPPDuration(MPPFile file, string text, bool estimated)
        {
            ParentFile = file;
            MPPDuration typed = string.IsNullOrWhiteSpace(text)
                ? new MPPDuration(file, 0, file?.Options.Schedule.DurationTypeUnits ?? TimeUnitsEnum.Days)
                : Parse(file, text);
            Duration = typed.Duration;
            Type = typed.Type;
            Estimated = estimated;
        }

        /// <summary>
        /// The working time of the calendar from start to finish, in the given unit.
        /// </summary>
        public MPPDuration(MPPFile file, DateTime start, DateTime finish, MPXCalendar calendar, TimeUnitsEnum type)
            : this(file, Math.Round((decimal)calendar.GetIntervalDuration(start, finish) * 60 / MinutesPer(file, type), 2), type)
        {
        }

        public MPPFile ParentFile { get; }

        public bool Estimated { get; set; }

        public decimal Duration { get; set; }

        public TimeUnitsEnum Type { get; set; }

        /// <summary>
        /// The unit's code; an even code is an elapsed unit.
        /// </summary>
        public int TypeAsInt => (int)Type;

        /// <summary>
        /// The duration in tenths of a minute, the unit MS Project keeps durations in.
        /// </summary>
        public long MppValue => (long)Math.Round(Minutes * 10);

        /// <summary>
        /// The duration in thousandths of a minute.
        /// </summary>
        public long MppValueRaw => (long)Math.Round(Minutes * 1000);

        public TimeSpan Span()
        {
            return TimeSpan.FromMinutes((double)Minutes);
        }

        internal decimal Minutes => Duration * MinutesPer(ParentFile, Type);

        internal bool IsElapsed => ((int)Type % 2) == 0;

        /// <summary>
        /// Makes the duration count calendar time (elapsed) or working time, in the same unit.
        /// </summary>
        public void SetElapsed(bool elapsed)
        {
            if (elapsed != IsElapsed)
            {
                Type = (TimeUnitsEnum)((int)Type + (elapsed ? 1 : -1));
            }
        }

        /// <summary>
        /// Expresses the same time in the project's duration unit (or its elapsed form).
        /// </summary>
        public void SetStandardUnits()
        {
            decimal minutes = Minutes;
            TimeUnitsEnum unit = ParentFile?.Options.Schedule.DurationTypeUnits ?? TimeUnitsEnum.Days;
            Type = IsElapsed && (int)unit % 2 == 1 ? (TimeUnitsEnum)((int)unit + 1) : unit;
            Duration = Math.Round(minutes / MinutesPer(ParentFile, Type), 2);
        }

        internal static decimal MinutesPer(MPPFile file, TimeUnitsEnum type)
        {
            ProjectHeader header = file?.ProjectHeader ?? new ProjectHeader();
            switch (type)
            {
                case TimeUnitsEnum.Minutes:
                case TimeUnitsEnum.ElapsedMinutes: return 1;
                case TimeUnitsEnum.Hours:
                case TimeUnitsEnum.ElapsedHours: return 60;
                case TimeUnitsEnum.Days: return header.MinutesPerDay;
                case TimeUnitsEnum.ElapsedDays: return 1440;
                case TimeUnitsEnum.Weeks: return header.MinutesPerWeek;
                case TimeUnitsEnum.ElapsedWeeks: return 10080;
                case TimeUnitsEnum.Months: return header.MinutesPerDay * header.DaysPerMonth;
                default: return 43200;
            }
        }

        internal static string Abbreviation(TimeUnitsEnum type)
        {
            switch (type)
            {
                case TimeUnitsEnum.Minutes: return "m";
                case TimeUnitsEnum.ElapsedMinutes: return "em";
                case TimeUnitsEnum.Hours: return "h";
                case TimeUnitsEnum.ElapsedHours: return "eh";
                case TimeUnitsEnum.Days: return "d";
                case TimeUnitsEnum.ElapsedDays: return "ed";
                case TimeUnitsEnum.Weeks: return "w";
                case TimeUnitsEnum.ElapsedWeeks: return "ew";
                case TimeUnitsEnum.Months: return "mo";
                default: return "emo";
            }
        }

        /// <summary>
        /// The amount as the user's culture writes it, e.g. "4.5"; GetTypeAsString gives its unit.
        /// </summary>
        public string GetDurationAsString()
        {
            return Duration.ToString("0.##", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The unit as written in a duration cell, e.g. "d" or "ew".
        /// </summary>
        public string GetTypeAsString()
        {
            return Abbreviation(Type);
        }

        /// <summary>
        /// Writes the duration as it is typed in a duration cell, e.g. "3 d" or "4.5 h".
        /// </summary>
        public override string ToString()
        {
            return Duration.ToString("0.##", CultureInfo.InvariantCulture) + " " + Abbreviation(Type);
        }

        /// <summary>
        /// The duration as shown to the user: the amount as the language writes numbers, then
        /// the unit.
        /// </summary>
        public string ToString(Lang lang)
        {
            return Duration.ToString("0.##", lang?.FileCulture ?? CultureInfo.CurrentCulture) + " " + Abbreviation(Type);
        }

        /// <summary>
        /// Reads a typed duration: a number and an optional unit (days when none is given), as
        /// its abbreviation or one of its labels in the file's language, as the duration box
        /// takes them ("3 dys", "0 day").
        /// </summary>
        internal static MPPDuration Parse(MPPFile file, string text)
        {
            Match m = pattern.Match(text ?? string.Empty);
            if (!m.Success)
            {
                throw new FormatException(text);
            }
            decimal amount = decimal.Parse(m.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
            string unit = m.Groups[2].Value.ToLowerInvariant();
            foreach (TimeUnitsEnum type in Enum.GetValues(typeof(TimeUnitsEnum)))
            {
                if (unit == Abbreviation(type) || IsLabel(file, type, unit))
                {
                    return new MPPDuration(file, amount, type);
                }
            }
            if (unit.Length == 0)
            {
                return new MPPDuration(file, amount, TimeUnitsEnum.Days);
            }
            throw new FormatException(text);
        }

        private static bool IsLabel(MPPFile file, TimeUnitsEnum type, string unit)
        {
            bool elapsed = (int)type % 2 == 0;
            return file?.Lang != null && DurationValidator.labelKeys.TryGetValue(elapsed ? type - 1 : type, out string key)
                && Enumerable.Range(0, 3).Any(style => new[] { key, key + "s" }.Any(k => unit == (elapsed ? "e" : "") + file.Lang.ValueForKey("kDate_" + style + "_" + k).ToLowerInvariant()));
        }
    }
}
