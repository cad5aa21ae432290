using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// A calendar of the file: its name and working week.
    /// </summary>
    public class MPXCalendar
    {
        internal MPXCalendar(WorkCalendar calendar)
        {
            Calendar = calendar;
        }

        internal WorkCalendar Calendar { get; }

        public int ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 1 when the weekday works, 0 when it does not (day 1 is Sunday). A base calendar has no
        /// day that defers (2) to another calendar.
        /// </summary>
        public int GetWorkingDay(int day)
        {
            return isWorkingDay(day) ? 1 : 0;
        }

        public bool isWorkingDay(int day)
        {
            DateTime sample = new DateTime(2000, 1, 2).AddDays(day - 1);
            return Calendar.WorkBetween(sample, sample.AddDays(1)) > 0;
        }

        /// <summary>
        /// The working hours of that date.
        /// </summary>
        public double getFullDayDuration(DateTime day)
        {
            return (double)Calendar.WorkBetween(day.Date, day.Date.AddDays(1)) / 60;
        }
    }
}
