/*
 * Holds one calendar load: its tasks, selectable resources and non-working time events, each list
 * null until assigned.
 */
using System.Collections.Generic;

namespace Velvario.EnhancedCalendar.SharedModels.Models
{
    public class EnhancedCalendarData
    {
        public List<EnhancedCalendarTask> Tasks { get; set; }
        public List<SelectableEnhancedCalendarResource> Resources { get; set; }
        public List<EnhancedNonWorkingTimeEvent> NonWorkingTimeEvents { get; set; }
    }
}
