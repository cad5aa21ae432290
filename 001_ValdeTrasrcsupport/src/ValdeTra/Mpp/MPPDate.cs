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

        /// <summary>
        /// A date is set unless it is MinValue (MS Project's "NA").
        /// </summary>
        public bool IsValid()
        {
            return Date != DateTime.MinValue;
        }

        public static implicit operator DateTime(MPPDate value) => value.Date;
    }
}
