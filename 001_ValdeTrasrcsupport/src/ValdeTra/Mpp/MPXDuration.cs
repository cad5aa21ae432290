namespace ValdeTra.Mpp
{
    /// <summary>
    /// A plain amount of time used in sums; Type 1 counts hours.
    /// </summary>
    public class MPXDuration
    {
        public MPXDuration(double duration, int type)
        {
            Duration = duration;
            Type = type;
        }

        public double Duration { get; set; }

        public int Type { get; set; }
    }
}
