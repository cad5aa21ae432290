/*
 * Returns dates at midnight: the day after a given time, and the next chosen weekday strictly
 * after a date.
 */
using System;

namespace Velvario.Graph.Mpp.Helpers
{
    public static class DateTimeHelpers
    {
        public static DateTime GetTomorrow(DateTime currentDateTime)
        {
            return currentDateTime.Date.AddDays(1);
        }
        
        public static DateTime GetNextWeekStart(DateTime currentDate, DayOfWeek startDayOfWeek)
        {
            // Wednesday to Monday: (1 - 3 + 7) % 7 = 5 days. The same weekday gives 0, which
            // becomes 7.
            int daysToAdd = ((int)startDayOfWeek - (int)currentDate.DayOfWeek + 7) % 7;
            if (daysToAdd == 0)
            {
                daysToAdd = 7;
            }
            return currentDate.AddDays(daysToAdd).Date;
        }
    }
}
