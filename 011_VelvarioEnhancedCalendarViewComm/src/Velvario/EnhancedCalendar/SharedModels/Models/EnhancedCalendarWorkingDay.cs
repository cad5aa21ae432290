using System.Collections.Generic;

namespace Velvario.EnhancedCalendar.SharedModels.Models
{
    /// <summary>
    /// A working week day (0 = Sunday) with its "HH:mm" intervals, FromTimes[i] to ToTimes[i].
    /// </summary>
    public class EnhancedCalendarWorkingDay
    {
        public int WorkingDay { get; set; }
        public List<string> FromTimes { get; set; }
        public List<string> ToTimes { get; set; }
    }
}
