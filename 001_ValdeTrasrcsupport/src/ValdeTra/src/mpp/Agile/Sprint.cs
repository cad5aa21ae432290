using ValdeTra.Mpp;

namespace ValdeTra.src.mpp.Agile
{
    /// <summary>
    /// A sprint of the project's sprint plan. The sprint with UniqueId 0 is "No Sprint", where
    /// the tasks planned into no sprint stand; it has no dates.
    /// </summary>
    public class Sprint
    {
        public Sprint(int uniqueId, string title, MPPDate start, MPPDate finish, MPPDuration duration)
        {
            UniqueId = uniqueId;
            Title = title;
            Start = start;
            Finish = finish;
            Duration = duration;
        }

        public int UniqueId { get; }

        /// <summary>
        /// The sprint's position in the plan, which is its column on the sprint planning board.
        /// </summary>
        public int Index { get; set; }

        public string Title { get; set; }

        public MPPDate Start { get; set; }

        public MPPDate Finish { get; set; }

        public MPPDuration Duration { get; set; }

        public Sprint Clone()
        {
            return new Sprint(UniqueId, Title, new MPPDate(Start.ParentFile, Start.Date), new MPPDate(Finish.ParentFile, Finish.Date),
                new MPPDuration(Duration.ParentFile, Duration.Duration, Duration.Type))
            {
                Index = Index
            };
        }
    }
}
