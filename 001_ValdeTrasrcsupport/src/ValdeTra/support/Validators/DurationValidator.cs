using System;
using System.Globalization;
using System.Text.RegularExpressions;
using ValdeTra.Mpp;

namespace ValdeTra.support.Validators
{
    /// <summary>
    /// Reads a typed duration: a number, then a unit as its abbreviation ("3 d") or its singular
    /// or plural name in the file's language ("1 day", "3 days"), and an optional "?" for an
    /// estimate. A bare number keeps the unit unnamed.
    /// </summary>
    public class DurationValidator : IValidator
    {
        private static readonly Regex pattern = new Regex(@"^\s*(\d*[.,]?\d+)\s*([^\d\s?]*)\s*\??\s*$");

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
                float amount = float.Parse(m.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
                string unit = m.Groups[2].Value;
                if (unit.Length == 0)
                {
                    return new Duration { Time = amount, TimeUnit = new DurationTimeUnits() };
                }
                foreach (TimeUnitsEnum type in Enum.GetValues(typeof(TimeUnitsEnum)))
                {
                    string singular = Text("kDuration_" + type.ToString().TrimEnd('s'));
                    string plural = Text("kDuration_" + type);
                    if (Same(unit, MPPDuration.Abbreviation(type)) || Same(unit, singular) || Same(unit, plural))
                    {
                        return new Duration { Time = amount, TimeUnit = new DurationTimeUnits { SingularTimeUnit = singular, PluralTimeUnit = plural } };
                    }
                }
            }
            throw new FormatException(Text("kValidator_Duration"));
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.CurrentCultureIgnoreCase);
        }

        private string Text(string key)
        {
            return file?.Lang?.ValueForKey(key) ?? key;
        }
    }
}
