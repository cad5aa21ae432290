/*
 * Turns typed duration text into a Duration. It matches one regular expression, parses the number
 * with either a comma or a dot as decimal separator, then tests the unit text against each
 * TimeUnitsEnum value's abbreviation and translated labels. The first value in ascending enum
 * order that matches wins, and its labels are rebuilt in the display style the project's edit
 * options pick. Text that fails either step throws a FormatException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ValdeTra.Mpp;

namespace ValdeTra.support.Validators
{
    /// <summary>
    /// Reads a typed duration: a number, then a unit as its abbreviation ("3 d") or any of its
    /// labels in the file's language ("3 dys", "1 day", "3 days"; elapsed units with a leading
    /// "e"), and an optional "?" for an estimate. The unit comes back with the singular and
    /// plural label of the style the project's options choose; a bare number keeps it unnamed.
    /// </summary>
    public class DurationValidator : IValidator
    {
        /// <summary>
        /// Accepts only an unsigned number such as "3", ".5" or "1,5", then an optional unit
        /// without digits, spaces or "?", then one optional "?". "-2d" and "3 e d" don't match.
        /// </summary>
        private static readonly Regex pattern = new Regex(@"^\s*(\d*[.,]?\d+)\s*([^\d\s?]*)\s*\??\s*$");

        internal static readonly Dictionary<TimeUnitsEnum, string> labelKeys = new Dictionary<TimeUnitsEnum, string>
        {
            [TimeUnitsEnum.Minutes] = "Min",
            [TimeUnitsEnum.Hours] = "Hr",
            [TimeUnitsEnum.Days] = "Day",
            [TimeUnitsEnum.Weeks] = "Wk",
            [TimeUnitsEnum.Months] = "Mon",
        };

        private readonly MPPFile file;

        public DurationValidator(MPPFile file)
        {
            this.file = file;
        }

        public Duration GetValidatedUserInput(string text)
        {
            Match m = pattern.Match(text ?? string.Empty);
            if (m.Success)
            {
                // For example, "1,5 days?" captures "1,5" and "days", and after the comma becomes
                // a dot the invariant parse gives 1.5.
                float amount = float.Parse(m.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
                string unit = m.Groups[2].Value;
                if (unit.Length == 0)
                {
                    return new Duration { Time = amount, TimeUnit = new DurationTimeUnits(null, null) };
                }
                foreach (TimeUnitsEnum type in Enum.GetValues(typeof(TimeUnitsEnum)))
                {
                    // Each even enum value is treated as the elapsed form of the value just below
                    // it and shares that value's label key with an "e" prefix. A value with no
                    // key, directly or through that step, is skipped.
                    bool elapsed = (int)type % 2 == 0;
                    if (!labelKeys.TryGetValue(elapsed ? type - 1 : type, out string key))
                    {
                        continue;
                    }
                    string e = elapsed ? "e" : "";
                    // Styles 0 to 2 are each tried in singular and plural, so "dys" or "days"
                    // matches if any style's label says so, while the result uses the configured
                    // style.
                    if (Same(unit, MPPDuration.Abbreviation(type)) || Enumerable.Range(0, 3).Any(s => Same(unit, e + Label(s, key)) || Same(unit, e + Label(s, key + "s"))))
                    {
                        // For example, if the Days style option is 1, "3 dys" returns the labels
                        // under kDate_1_Day and kDate_1_Days.
                        int style = Style(elapsed ? type - 1 : type);
                        return new Duration { Time = amount, TimeUnit = new DurationTimeUnits(e + Label(style, key), e + Label(style, key + "s")) };
                    }
                }
            }
            // Reached both when the pattern fails and when no unit matches. Without a Lang, the
            // key itself becomes the message.
            throw new FormatException(file?.Lang?.ValueForKey("kValidator_Duration") ?? "kValidator_Duration");
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.CurrentCultureIgnoreCase);
        }

        private string Label(int style, string key)
        {
            key = "kDate_" + style + "_" + key;
            return file?.Lang?.ValueForKey(key) ?? key;
        }

        private int Style(TimeUnitsEnum type)
        {
            // Without a file, a fresh OptionsEdit supplies the styles.
            OptionsEdit options = file?.Options.Edit ?? new OptionsEdit();
            switch (type)
            {
                case TimeUnitsEnum.Minutes: return options.TimeUnits_Minutes;
                case TimeUnitsEnum.Hours: return options.TimeUnits_Hours;
                case TimeUnitsEnum.Days: return options.TimeUnits_Days;
                case TimeUnitsEnum.Weeks: return options.TimeUnits_Weeks;
                default: return options.TimeUnits_Months;
            }
        }
    }
}
