/*
 * Same three lists as EnhancedCalendarData, but the tasks are EnhancedCalendarTaskHPW items; each
 * list stays null until assigned.
 */
using System.Collections.Generic;

namespace Velvario.EnhancedCalendar.SharedModels.Models
{
    public class EnhancedCalendarDataHPW
    {
        public List<EnhancedCalendarTaskHPW> Tasks { get; set; }
        public List<SelectableEnhancedCalendarResource> Resources { get; set; }
        public List<EnhancedNonWorkingTimeEvent> NonWorkingTimeEvents { get; set; }
    }
}
