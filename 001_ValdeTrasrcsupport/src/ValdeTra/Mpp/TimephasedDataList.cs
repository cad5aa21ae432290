using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The work of an assignment spread over its task's working time.
    /// </summary>
    public class TimephasedDataList : ValdeTra.Support.Collections.ArrayList
    {
        private readonly ResourceAssignment assignment;

        internal TimephasedDataList(ResourceAssignment assignment)
        {
            this.assignment = assignment;
        }

        /// <summary>
        /// The hours of the task's working time that fall between begin and end; with actual,
        /// only those already worked (the first % complete of the task's span).
        /// </summary>
        public MPXDuration GetDurationForInterval(DateTime begin, DateTime end, bool actual)
        {
            Task task = assignment.Task;
            WorkCalendar calendar = task.ParentFile.Calendar;
            DateTime finish = task.Finish.Date;
            if (actual)
            {
                finish = calendar.Add(task.Start.Date, calendar.WorkBetween(task.Start.Date, finish) * task.PercentComplete.Percent / 100);
            }
            DateTime from = task.Start.Date > begin ? task.Start.Date : begin;
            DateTime to = finish < end ? finish : end;
            return new MPXDuration(to > from ? (double)calendar.WorkBetween(from, to) / 60 : 0, 1);
        }
    }
}
