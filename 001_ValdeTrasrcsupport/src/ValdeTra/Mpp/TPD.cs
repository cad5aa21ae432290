namespace ValdeTra.Mpp
{
    /// <summary>
    /// One stretch of an assignment's timephased work: from offset working minutes after the
    /// assignment start to end minutes, and whether the resource is overallocated
    /// in it.
    /// </summary>
    public class TPD
    {
        public TPD(int end, int work, int offset, int type, double workPerMinute, bool overallocated, MPXCalendar calendar, ResourceAssignment assignment, Resource resource)
        {
            Overallocated = overallocated;
            MPPFile file = assignment.Task.ParentFile;
            Start = new MPPDate(file, calendar.AddWorkingMinutes(assignment.Start.Date, offset));
            Finish = new MPPDate(file, calendar.AddWorkingMinutes(assignment.Start.Date, end));
        }

        public bool Overallocated { get; set; }

        public MPPDate Start { get; }

        public MPPDate Finish { get; }
    }
}
