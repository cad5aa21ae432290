/*
 * Defines a list summary and a per-day overallocation check for one resource.
 * WorkingDayModel.FromMpp takes a day offset from project start and totals each assignment's
 * duration in that day, weighted by its peak units. It compares the total with the resource
 * calendar's full-day duration and fills in the model only when the total is larger. GetWeekStart
 * steps a date back to the most recent chosen weekday.
 */
namespace Velvario.Graph.Mpp.Models
{
    public class WorkingDaysListModel
    {
        public string WorkingDaysList { get; set; }
        public int Count { get; set; }
    }
    public class WorkingDayModel
    {
        public TaskModel[] Tasks { get; set; }
        public ResourceModel Resource { get; set; }
        public bool IsOverallocated { get; set; }
        public double OverallocationHours { get; set; }
        public string Start { get; set; }
        public string Finish { get; set; }
        /// <summary>
        /// day sets the window as an offset from the project start date. curretnDay is the date
        /// whose full-day duration serves as capacity.
        /// </summary>
        public static WorkingDayModel FromMpp(ValdeTra.Mpp.MPPFile mppFile, ValdeTra.Mpp.Resource resource, int day, System.DateTime curretnDay)
        {
            System.DateTime startDateTime = mppFile.ProjectHeader.StartDate.Date.AddDays((double)day);
            // The window ends one tick before the next midnight, so it covers exactly one calendar
            // day.
            System.DateTime finishDateTime = startDateTime.AddDays(1.0).AddTicks(-1L);

            ValdeTra.Mpp.MPXDuration mpxDuration = new ValdeTra.Mpp.MPXDuration(0, 1);
            
            foreach (ValdeTra.Mpp.ResourceAssignment resourceAssignment in resource.ResourceAssignments)
            {
                ValdeTra.Mpp.MPXDuration durationForInterval = resourceAssignment.TPDList.GetDurationForInterval(startDateTime, finishDateTime, false);
                // Weights each assignment by its peak units, so a duration of 4 at 1.5 units adds
                // 6.
                durationForInterval.Duration *= (double)resourceAssignment.AssignmentPeakUnits;
                mpxDuration.Duration += durationForInterval.Duration;
            }

            double fullHours = resource.ResourceCalendar.getFullDayDuration(curretnDay);
            // The excess over capacity, rounded to four decimals. It is reported only when
            // positive, so 10 against 8 gives 2.
            double workingDayDuration = System.Math.Round(mpxDuration.Duration - fullHours, 4);

            if (mpxDuration.Duration > fullHours)
            {
                
                return new WorkingDayModel
                {
                    Resource = ResourceModel.FromMpp(mppFile, resource),
                    IsOverallocated = true,
                    OverallocationHours = workingDayDuration,
                    Start = new ValdeTra.Mpp.MPPDate(mppFile, startDateTime).ToString(),
                    Finish = new ValdeTra.Mpp.MPPDate(mppFile, finishDateTime).ToString()
                };
            }
            else
            {
                // A day that is not overallocated carries no resource, dates or hours.
                return new WorkingDayModel {IsOverallocated = false};
            }
        }
        
        public static System.DateTime GetWeekStart(System.DateTime date, System.DayOfWeek startOfWeek = System.DayOfWeek.Monday)
        {
            // Subtracting the two DayOfWeek values gives an int. Wednesday with a Monday start
            // gives (7 + 2) % 7 = 2, so two days back. Sunday gives (7 - 1) % 7 = 6.
            int num = (7 + (date.DayOfWeek - startOfWeek)) % 7;
            return date.Date.AddDays((double)(-num));
        }
    }
}
