/*
 * Calendar task with a unique id, a title, start and finish times, a text style type and a
 * critical flag; nothing here checks that the finish follows the start.
 */
using System;
using Velvario.EnhancedCalendar.SharedModels.Enums;

namespace Velvario.EnhancedCalendar.SharedModels.Models
{
    public class EnhancedCalendarTask
    {
        public int UniqueId { get; set; }
        public string Title { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public EnhancedCalendarTextStyleTypeEnum Type { get; set; }
        public bool IsCritical { get; set; }
    }
}
