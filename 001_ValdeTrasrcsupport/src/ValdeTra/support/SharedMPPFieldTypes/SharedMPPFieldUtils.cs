using ValdeTra.Mpp;
using ValdeTra.support.CopyPasteCutDelete;

namespace ValdeTra.support.SharedMPPFieldTypes
{
    /// <summary>
    /// A duration as plain data, to be sent to the other users of a session (a duration of the
    /// model holds its file).
    /// </summary>
    public class SharedMPPDuration
    {
        public decimal Duration { get; set; }

        public TimeUnitsEnum Type { get; set; }

        public bool Estimated { get; set; }
    }

    public static class SharedMPPFieldUtils
    {
        /// <summary>
        /// The value of a field read from text, in the form a session sends it: a duration as
        /// SharedMPPDuration, a date, percent or text as it is; null for no field.
        /// </summary>
        public static object GetSharedObject(this MPPField field)
        {
            if (field == null)
            {
                return null;
            }
            if (field.Value is MPPDuration duration)
            {
                return new SharedMPPDuration { Duration = duration.Duration, Type = duration.Type, Estimated = duration.Estimated };
            }
            return field.Value;
        }
    }
}
