using System.Collections.Generic;

namespace Velvario.EnhancedCalendar.SharedModels.Models
{
    /// <summary>
    /// The calendar view's settings kept with the project: shown calendar, filter, resource
    /// selection, styles and the selected entry (-1 when none).
    /// </summary>
    public class EnhancedCalendarDefinition
    {
        public string CalendarName { get; set; }
        public bool ShowCriticalPath { get; set; }
        public string FilterName { get; set; }
        public List<string> FilterValues { get; set; }
        public bool HideLeftSideElements { get; set; }
        public List<EnhancedCalendarResource> SelectedResources { get; set; }
        public List<EnhancedCalendarTaskTextStyle> Styles { get; set; }
        public List<EnhancedCalendarWorkingDay> WorkingDays { get; set; }
        public int WeekStartsOn { get; set; }
        public int SelectedEvent { get; set; }
    }
}
