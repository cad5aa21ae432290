using System.Collections.Generic;
using System.Globalization;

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

        public Dictionary<int, DateFormat> Patterns { get; } = new Dictionary<int, DateFormat>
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
    }

    public static class MPPDatePattern
    {
        public static string GetDateSeparator(DateTimeFormatInfo format)
        {
            return format.DateSeparator;
        }
    }
}
