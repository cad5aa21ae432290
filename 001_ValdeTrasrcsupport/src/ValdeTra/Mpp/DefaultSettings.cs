namespace ValdeTra.Mpp
{
    /// <summary>
    /// The working-time lengths of the project calendar, in hours and days.
    /// </summary>
    public class DefaultSettings
    {
        private readonly ProjectHeader header;

        internal DefaultSettings(ProjectHeader header)
        {
            this.header = header;
        }

        public double DefaultHoursInDay => header.MinutesPerDay / 60.0;

        public double DefaultHoursInWeek => header.MinutesPerWeek / 60.0;

        public double DefaultDaysPerMonth => header.DaysPerMonth;
    }
}
