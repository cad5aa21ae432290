using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The project's working time: for each weekday, working periods in minutes from midnight.
    /// The standard calendar works Monday to Friday, 8:00-12:00 and 13:00-17:00.
    /// </summary>
    internal class WorkCalendar
    {
        private const int MaxDays = 100000;

        private readonly List<int[]>[] days = new List<int[]>[7];

        internal WorkCalendar()
        {
            for (int d = 0; d < 7; d++)
            {
                days[d] = new List<int[]>();
                if (d != (int)DayOfWeek.Saturday && d != (int)DayOfWeek.Sunday)
                {
                    days[d].Add(new[] { 480, 720 });
                    days[d].Add(new[] { 780, 1020 });
                }
            }
        }

        /// <summary>
        /// Replaces one weekday's periods; a calendar left without any working time keeps the
        /// standard week instead.
        /// </summary>
        internal void SetDay(DayOfWeek day, IEnumerable<int[]> periods)
        {
            var old = days[(int)day];
            days[(int)day] = periods.Where(p => p[1] > p[0]).OrderBy(p => p[0]).ToList();
            if (days.All(d => d.Count == 0))
            {
                days[(int)day] = old;
            }
        }

        /// <summary>
        /// The working periods of a weekday, in minutes from midnight.
        /// </summary>
        internal IEnumerable<int[]> Day(DayOfWeek day)
        {
            return days[(int)day];
        }

        private IEnumerable<(DateTime from, DateTime to)> Periods(DateTime day)
        {
            return days[(int)day.DayOfWeek].Select(p => (day.AddMinutes(p[0]), day.AddMinutes(p[1])));
        }

        /// <summary>
        /// The moment reached after working the given minutes from start (backwards when negative).
        /// With 0 minutes it is the next working moment.
        /// </summary>
        internal DateTime Add(DateTime start, decimal minutes)
        {
            if (minutes < 0)
            {
                return Subtract(start, -minutes);
            }
            DateTime day = start.Date;
            for (int i = 0; i < MaxDays && day < DateTime.MaxValue.Date; i++, day = day.AddDays(1))
            {
                foreach (var (from, to) in Periods(day))
                {
                    if (to <= start)
                    {
                        continue;
                    }
                    DateTime s = from > start ? from : start;
                    decimal available = (decimal)(to - s).TotalMinutes;
                    if (minutes <= available)
                    {
                        return s.AddMinutes((double)minutes);
                    }
                    minutes -= available;
                }
            }
            return start;
        }

        /// <summary>
        /// The moment the given working minutes end at finish start; with 0 minutes it is the
        /// last working moment before finish.
        /// </summary>
        internal DateTime Subtract(DateTime finish, decimal minutes)
        {
            DateTime day = finish.Date;
            for (int i = 0; i < MaxDays && day > DateTime.MinValue; i++, day = day.AddDays(-1))
            {
                foreach (var (from, to) in Periods(day).Reverse())
                {
                    if (from >= finish)
                    {
                        continue;
                    }
                    DateTime e = to < finish ? to : finish;
                    decimal available = (decimal)(e - from).TotalMinutes;
                    if (minutes <= available)
                    {
                        return e.AddMinutes(-(double)minutes);
                    }
                    minutes -= available;
                }
            }
            return finish;
        }

        /// <summary>
        /// Working minutes from a to b, negative when b is before a.
        /// </summary>
        internal decimal WorkBetween(DateTime a, DateTime b)
        {
            if (b < a)
            {
                return -WorkBetween(b, a);
            }
            decimal total = 0;
            for (DateTime day = a.Date; day <= b; day = day.AddDays(1))
            {
                foreach (var (from, to) in Periods(day))
                {
                    DateTime s = from > a ? from : a;
                    DateTime e = to < b ? to : b;
                    if (e > s)
                    {
                        total += (decimal)(e - s).TotalMinutes;
                    }
                }
            }
            return total;
        }
    }
}
