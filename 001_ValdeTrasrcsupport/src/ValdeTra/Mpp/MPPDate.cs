using System;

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

        public MPPFile ParentFile { get; }

        public DateTime Date { get; set; }

        public long Ticks => Date.Ticks;

        public static explicit operator DateTime(MPPDate date)
        {
            return date.Date;
        }

        /// <summary>
        /// The date in the file's default date format; "NA" when not set.
        /// </summary>
        public override string ToString()
        {
            return ToString(ParentFile.OptionsViewDate.Default);
        }

        public string ToString(int dateFormat)
        {
            return Date == DateTime.MinValue ? "NA" : ParentFile.FormatDate(Date, dateFormat);
        }
    }
}
