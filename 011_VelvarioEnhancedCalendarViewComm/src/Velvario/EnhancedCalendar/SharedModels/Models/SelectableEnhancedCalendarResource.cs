namespace Velvario.EnhancedCalendar.SharedModels.Models
{
    /// <summary>
    /// A resource in the side list with its filter check state.
    /// </summary>
    public class SelectableEnhancedCalendarResource
    {
        public EnhancedCalendarResource Resource { get; set; }
        public bool Selected { get; set; }
    }
}
