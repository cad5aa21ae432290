using System;
using System.Globalization;
using System.Linq;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// A date field; DateTime.MinValue means "not set".
    /// </summary>
    public class MPPDate
    {
        public MPPDate(MPPFile file, DateTime date)
        {
            ParentFile = file;
            Date = date;
        }

        /// <summary>
        /// The date in the culture's short date form; empty for no date.
        /// </summary>
        public string ToShortDateString()
        {
            return Date == DateTime.MinValue ? string.Empty : Date.ToShortDateString();
        }

        /// <summary>
        /// Reads a typed date: first in the file's default format, then in its other formats,
        /// then as the current culture reads dates. Empty text or "NA" is no date, which is
        /// correct only when allowEmpty; inrange tells whether the date lies in the dates a
        /// project may hold.
        /// </summary>
        public MPPDate(MPPFile file, string text, bool allowEmpty)
        {
            ParentFile = file;
            text = text?.Trim() ?? string.Empty;
            if (text.Length == 0 || string.Equals(text, NotAvailable(file), StringComparison.OrdinalIgnoreCase))
            {
                Date = DateTime.MinValue;
                correct = allowEmpty;
                inrange = true;
                return;
            }
            OptionsViewDate options = file?.OptionsViewDate ?? new OptionsViewDate();
            string[] patterns = new[] { options.Patterns[options.Default] }.Concat(options.Patterns.Values)
                .SelectMany(p => new[] { p.FullPattern, p.DatePattern }).Where(p => p.Length > 0).Distinct().ToArray();
            correct = DateTime.TryParseExact(text, patterns, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date);
            Date = correct ? date : DateTime.MinValue;
            inrange = correct && date >= MPPFile.MinAllowedDate && date <= MPPFile.MaxAllowedDate;
        }

        public MPPFile ParentFile { get; }

        public DateTime Date { get; set; }

        /// <summary>
        /// A date is set unless it is MinValue (MS Project's "NA").
        /// </summary>
        public bool IsValid()
        {
            return Date != DateTime.MinValue;
        }

        public static implicit operator DateTime(MPPDate value) => value.Date;

        public long Ticks => Date.Ticks;

        /// <summary>
        /// The date in the file's default date format; "NA" when not set.
        /// </summary>
        public override string ToString()
        {
            return ToString((ParentFile?.OptionsViewDate ?? new OptionsViewDate()).Default);
        }

        public bool correct;

        public bool inrange;

        /// <summary>
        /// The date in the file's date format of the given ID; no date shows as "NA".
        /// </summary>
        public string ToString(int format)
        {
            if (Date == DateTime.MinValue)
            {
                return NotAvailable(ParentFile);
            }
            OptionsViewDate options = ParentFile?.OptionsViewDate ?? new OptionsViewDate();
            return Date.ToString(options.Patterns[format].FullPattern, CultureInfo.CurrentCulture);
        }

        private static string NotAvailable(MPPFile file)
        {
            return file?.Lang?.ValueForKey("kDate_NotAvailable") ?? "NA";
        }
    }
}
