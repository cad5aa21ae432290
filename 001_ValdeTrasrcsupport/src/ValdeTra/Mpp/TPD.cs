namespace ValdeTra.Mpp
{
    /// <summary>
    /// One stretch of an assignment's timephased work: from Offset working minutes after the
    /// assignment start to End minutes, with its work and whether the resource is overallocated
    /// in it.
    /// </summary>
    public class TPD
    {
        public TPD(int end, int work, int offset, int type, double workPerMinute, bool overallocated, MPXCalendar calendar, ResourceAssignment assignment, Resource resource)
        {
            End = end;
            Work = work;
            Offset = offset;
            Type = type;
            WorkPerMinute = workPerMinute;
            Overallocated = overallocated;
            MPPFile file = assignment.Task.ParentFile;
            Start = new MPPDate(file, calendar.AddWorkingMinutes(assignment.Start.Date, offset));
            Finish = new MPPDate(file, calendar.AddWorkingMinutes(assignment.Start.Date, end));
        }

        public int End { get; }

        public int Work { get; }

        public int Offset { get; }

        public int Type { get; }

        public double WorkPerMinute { get; }

        public bool Overallocated { get; set; }

        public MPPDate Start { get; }

        public MPPDate Finish { get; }
    }
}
