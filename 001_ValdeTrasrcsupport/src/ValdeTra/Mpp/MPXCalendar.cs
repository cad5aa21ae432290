using System;
using System.Collections.Generic;
using System.Linq;
using Velvario.GlobalTemplate.Standard;

namespace ValdeTra.Mpp
{
    public enum IntervalType
    {
        FirstInterval,
        SecondInterval,
        ThirdInterval,
    }

    /// <summary>
    /// Working times of one day: up to three intervals.
    /// </summary>
    public class MPXCalendarHours
    {
        internal readonly Tuple<TimeSpan, TimeSpan>[] Intervals = new Tuple<TimeSpan, TimeSpan>[3];

        public void SetInterval(DateTime from, DateTime to, IntervalType interval)
        {
            TimeSpan end = to.TimeOfDay == TimeSpan.Zero && to > from ? TimeSpan.FromDays(1) : to.TimeOfDay;
            Intervals[(int)interval] = Tuple.Create(from.TimeOfDay, end);
        }

        /// <summary>
        /// The length in minutes of each interval, 0 for an interval not set.
        /// </summary>
        public int Interval1 => Length(0);

        public int Interval2 => Length(1);

        public int Interval3 => Length(2);

        /// <summary>
        /// The start and end of each interval on 1 January 2000; an interval ending at midnight
        /// ends at 0:00 of the next day.
        /// </summary>
        public DateTime FromTime1 => Time(0, true);

        public DateTime FromTime2 => Time(1, true);

        public DateTime FromTime3 => Time(2, true);

        public DateTime ToTime1 => Time(0, false);

        public DateTime ToTime2 => Time(1, false);

        public DateTime ToTime3 => Time(2, false);

        internal static readonly DateTime Day = new DateTime(2000, 1, 1);

        private int Length(int i)
        {
            return Intervals[i] == null ? 0 : (int)(Intervals[i].Item2 - Intervals[i].Item1).TotalMinutes;
        }

        private DateTime Time(int i, bool from)
        {
            return Intervals[i] == null ? DateTime.MinValue : Day + (from ? Intervals[i].Item1 : Intervals[i].Item2);
        }

        internal static MPXCalendarHours Standard()
        {
            var h = new MPXCalendarHours();
            h.SetInterval(Day.AddHours(8), Day.AddHours(12), IntervalType.FirstInterval);
            h.SetInterval(Day.AddHours(13), Day.AddHours(17), IntervalType.SecondInterval);
            return h;
        }

        internal double Hours(TimeSpan from, TimeSpan to)
        {
            return Intervals.Where(i => i != null).Sum(i => Math.Max(0, (Math.Min(i.Item2.Ticks, to.Ticks) - Math.Max(i.Item1.Ticks, from.Ticks)) / (double)TimeSpan.TicksPerHour));
        }
    }

    /// <summary>
    /// Days from FromDate to ToDate that are worked (with their own intervals) or not. Within
    /// those dates the days repeat as Units says: every day; on WeekDays; on the day of MonthDay
    /// each month; on the MonthWeek-th WeekDay (1 is Sunday) each month; on YearDate's day and
    /// month; or on the MonthWeek-th WeekDay of month YearMonth.
    /// </summary>
    public class MPXCalendarException : MPXCalendarHours
    {
        public enum RecurrenceType
        {
            Daily,
            Weekly,
            Monthly,
            MonthlyRelative,
            Yearly,
            YearlyRelative,
        }

        /// <summary>
        /// Bit n is day n, 1 being Sunday.
        /// </summary>
        [Flags]
        public enum RecurrenceDays
        {
            Sunday = 2,
            Monday = 4,
            Tuesday = 8,
            Wednesday = 16,
            Thursday = 32,
            Friday = 64,
            Saturday = 128,
        }

        public enum MonthWeekType
        {
            First,
            Second,
            Third,
            Fourth,
            Last,
        }

        /// <summary>
        /// The exception's place among its calendar's exceptions.
        /// </summary>
        public int Index { get; set; }

        public string Name { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public bool IsWorking { get; set; }

        public RecurrenceType Units { get; set; }

        public RecurrenceDays WeekDays { get; set; }

        public DateTime MonthDay { get; set; }

        public int WeekDay { get; set; }

        public MonthWeekType MonthWeek { get; set; }

        public DateTime YearDate { get; set; }

        public int YearMonth { get; set; }
    }

    /// <summary>
    /// A calendar of the file: its name and working week. The file's own calendar works on the
    /// file's working time; a base or resource calendar read from a project server has working
    /// week days (1 Sunday to 7 Saturday) with their hours, and exceptions; days not set follow
    /// the base calendar, or the standard week (Monday to Friday, 8:00-12:00 and 13:00-17:00).
    /// </summary>
    public class MPXCalendar
    {
        private readonly Dictionary<int, bool> workingDays = new Dictionary<int, bool>();
        private readonly Dictionary<int, MPXCalendarHours> hours = new Dictionary<int, MPXCalendarHours>();
        private readonly List<MPXCalendarException> exceptions = new List<MPXCalendarException>();

        internal MPXCalendar(WorkCalendar calendar)
        {
            Calendar = calendar;
        }

        public MPXCalendar(MPPFile file, MPXCalendar baseCalendar = null)
        {
            BaseCalendar = baseCalendar;
        }

        internal WorkCalendar Calendar { get; }

        public int ID { get; set; }

        public MPXCalendar BaseCalendar { get; set; }

        public int UniqueID { get; set; }

        public int ResourceID { get; set; }

        public string Name { get; set; } = "Standard";

        public string BaseCalendarName => BaseCalendar != null ? BaseCalendar.Name : Name;

        /// <summary>
        /// The file's own calendar takes the day into the schedule's week, working the standard
        /// hours or not at all.
        /// </summary>
        public void SetWorkingDay(int day, bool working, bool useBase)
        {
            if (Calendar != null)
                Calendar.SetDay((DayOfWeek)(day - 1), working ? new[] { new[] { 480, 720 }, new[] { 780, 1020 } } : new int[0][]);
            else if (useBase)
                workingDays.Remove(day);
            else
                workingDays[day] = working;
        }

        /// <summary>
        /// The first working day at or after the date (the date itself when it is one, or when
        /// no day of the week is working).
        /// </summary>
        public DateTime getNextWorkingDate(DateTime date)
        {
            for (int i = 0; i < 7; i++)
            {
                if (isWorkingDay((int)date.AddDays(i).DayOfWeek + 1))
                {
                    return date.AddDays(i);
                }
            }
            return date;
        }

        public MPXCalendarHours addCalendarHours(int day)
        {
            var h = new MPXCalendarHours();
            hours[day] = h;
            return h;
        }

        public MPXCalendarException addCalendarException(int uid)
        {
            var e = new MPXCalendarException { Index = exceptions.Count };
            exceptions.Add(e);
            return e;
        }

        public List<MPXCalendarException> Exceptions => exceptions;

        /// <summary>
        /// The named periods of the calendar (its work weeks).
        /// </summary>
        public List<MPXCalendarWorkWeek> WorkWeeks { get; } = new List<MPXCalendarWorkWeek>();

        /// <summary>
        /// Adds a new work week to the calendar and gives it back to be filled in.
        /// </summary>
        public MPXCalendarWorkWeek addCalendarWorkWeek(int uid)
        {
            var week = new MPXCalendarWorkWeek();
            WorkWeeks.Add(week);
            return week;
        }

        /// <summary>
        /// Makes the calendar the standard one: Monday to Friday, 8:00-12:00 and 13:00-17:00, no
        /// exceptions and no base calendar.
        /// </summary>
        public void SetStandard()
        {
            BaseCalendar = null;
            hours.Clear();
            exceptions.Clear();
            for (int day = 1; day <= 7; day++)
            {
                workingDays[day] = day != 1 && day != 7;
            }
        }

        /// <summary>
        /// Whether both calendars work the same: the same week days, at the same hours, with the
        /// same exceptions.
        /// </summary>
        public bool SameCalendar(MPXCalendar other)
        {
            for (int day = 1; day <= 7; day++)
            {
                if (isWorkingDay(day) != other.isWorkingDay(day)
                    || (isWorkingDay(day) && !DayHours(day).Intervals.SequenceEqual(other.DayHours(day).Intervals)))
                {
                    return false;
                }
            }
            return exceptions.Select(e => (e.FromDate, e.ToDate, e.IsWorking)).SequenceEqual(other.exceptions.Select(e => (e.FromDate, e.ToDate, e.IsWorking)));
        }

        /// <summary>
        /// For each week day, Sunday first: 1 when it works, 0 when it does not.
        /// </summary>
        public int[] Days => Enumerable.Range(1, 7).Select(GetWorkingDay).ToArray();

        public bool HasExceptions()
        {
            return exceptions.Count > 0;
        }

        /// <summary>
        /// The working hours of each week day, Sunday first (those of a day off are not used).
        /// </summary>
        public MPXCalendarHours[] Hours => Enumerable.Range(1, 7).Select(DayHours).ToArray();

        private MPXCalendarHours DayHours(int day)
        {
            if (Calendar != null)
            {
                var h = new MPXCalendarHours();
                int i = 0;
                foreach (int[] p in Calendar.Day((DayOfWeek)(day - 1)).Take(3))
                {
                    h.SetInterval(MPXCalendarHours.Day.AddMinutes(p[0]), MPXCalendarHours.Day.AddMinutes(p[1]), (IntervalType)i++);
                }
                return h;
            }
            if (hours.TryGetValue(day, out MPXCalendarHours own))
            {
                return own;
            }
            return !workingDays.ContainsKey(day) && BaseCalendar != null ? BaseCalendar.DayHours(day) : MPXCalendarHours.Standard();
        }

        /// <summary>
        /// Working hours of one date, from one time of day to another.
        /// </summary>
        private double WorkingHours(DateTime date, TimeSpan from, TimeSpan to)
        {
            if (Calendar != null)
                return (double)Calendar.WorkBetween(date + from, date + to) / 60;
            MPXCalendarException e = exceptions.FirstOrDefault(x => date >= x.FromDate.Date && date <= x.ToDate);
            if (e != null)
                return e.IsWorking ? e.Hours(from, to) : 0;
            int day = (int)date.DayOfWeek + 1;
            bool working;
            if (!workingDays.TryGetValue(day, out working))
            {
                if (BaseCalendar != null)
                    return BaseCalendar.WorkingHours(date, from, to);
                working = date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday;
            }
            if (!working)
                return 0;
            MPXCalendarHours h;
            if (!hours.TryGetValue(day, out h))
            {
                h = MPXCalendarHours.Standard();
            }
            return h.Hours(from, to);
        }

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
            return GetIntervalDuration(sample, sample.AddDays(1)) > 0;
        }

        /// <summary>
        /// Whether any time of that date works.
        /// </summary>
        public bool isWorkingDate(DateTime date)
        {
            return getFullDayDuration(date) > 0;
        }

        /// <summary>
        /// The working hours of that date.
        /// </summary>
        public double getFullDayDuration(DateTime day)
        {
            return GetIntervalDuration(day.Date, day.Date.AddDays(1));
        }

        /// <summary>
        /// The working hours between two moments.
        /// </summary>
        public double GetIntervalDuration(DateTime start, DateTime finish)
        {
            double total = 0;
            for (DateTime day = start.Date; day <= finish.Date; day = day.AddDays(1))
            {
                TimeSpan from = day == start.Date ? start.TimeOfDay : TimeSpan.Zero;
                TimeSpan to = day == finish.Date ? finish.TimeOfDay : TimeSpan.FromDays(1);
                total += WorkingHours(day, from, to);
            }
            return total;
        }

        /// <summary>
        /// The moment a number of working minutes after start.
        /// </summary>
        public DateTime AddWorkingMinutes(DateTime start, double minutes)
        {
            DateTime t = start;
            for (int guard = 0; minutes > 0 && guard < 366 * 24 * 4; guard++)
            {
                DateTime next = t.AddMinutes(15 - t.Minute % 15).AddSeconds(-t.Second);
                double worked = GetIntervalDuration(t, next) * 60;
                if (worked >= minutes)
                    return t.AddMinutes(minutes);
                minutes -= worked;
                t = next;
            }
            return t;
        }
    }
}
