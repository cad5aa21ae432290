/*
 * Copies a library calendar's ID and Name into a plain model through the static FromMpp factory,
 * which takes no other data from the calendar.
 */
using ValdeTra.Mpp;

namespace Velvario.Graph.Mpp.Models
{
    public sealed class CalendarModel
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public static CalendarModel FromMpp(MPXCalendar mppCalendar)
        {
            return new CalendarModel
            {
                Id = mppCalendar.ID,
                Name = mppCalendar.Name
            };
        }
    }
}
