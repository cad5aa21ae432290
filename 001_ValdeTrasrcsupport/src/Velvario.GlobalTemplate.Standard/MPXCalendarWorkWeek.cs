using System;

namespace Velvario.GlobalTemplate.Standard
{
    /// <summary>
    /// A named period of a calendar (a work week in MS Project) that has its own working times.
    /// </summary>
    public class MPXCalendarWorkWeek
    {
        public string Name { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }
    }
}
