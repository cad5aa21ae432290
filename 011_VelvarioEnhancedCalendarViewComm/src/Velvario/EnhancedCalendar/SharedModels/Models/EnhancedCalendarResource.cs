/*
 * Calendar resource identified by an integer Id and shown by its name.
 */
namespace Velvario.EnhancedCalendar.SharedModels.Models
{
    public class EnhancedCalendarResource
    {
        public int Id { get; set; }
        public string ResourceName { get; set; }
    }
}
