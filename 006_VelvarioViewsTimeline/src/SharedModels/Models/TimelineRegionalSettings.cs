using System;
using System.Collections.Generic;

namespace Velvario.Views.Timeline.SharedModels.Models
{
    /// <summary>
    /// The regional settings the timeline page draws dates with: the first day of the week and
    /// the date formats by ID.
    /// </summary>
    public class TimelineRegionalSettings
    {
        public DayOfWeek WeekStartDay { get; set; }

        public Dictionary<int, string> DateFormats { get; set; }

        public int DefaultDateFormatId { get; set; }
    }
}
