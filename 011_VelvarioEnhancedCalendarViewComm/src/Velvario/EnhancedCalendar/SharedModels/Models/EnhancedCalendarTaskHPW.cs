using Velvario.EnhancedCalendar.SharedModels.Enums;

namespace Velvario.EnhancedCalendar.SharedModels.Models
{
    /// <summary>
    /// A calendar entry whose dates travel as formatted text.
    /// </summary>
    public class EnhancedCalendarTaskHPW
    {
        public int UniqueId { get; set; }
        public string Title { get; set; }
        public string StartDate { get; set; }
        public string FinishDate { get; set; }
        public EnhancedCalendarTextStyleTypeEnum Type { get; set; }
        public bool IsCritical { get; set; }
    }
}
