/*
 * Event data carrying the date chosen in the work schedule calendar; it is set in the constructor
 * and read-only afterwards.
 */
using System;

namespace VelvarioDrawing_PCL.PMO.WorkScheduleCalendar.Models
{
    public class WorkScheduleCalendarSelectionChangedEventArgs : EventArgs
    {
        public WorkScheduleCalendarSelectionChangedEventArgs(DateTime selectedDate)
        {
            SelectedDate = selectedDate;
        }

        public DateTime SelectedDate { get; }
    }
}
