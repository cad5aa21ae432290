/*
 * Exposes the project's calendar lengths and its defaults for new tasks and resources. The
 * hours-per-day and hours-per-week values are not stored here but read from, and written to, the
 * ProjectHeader passed in at construction, converting between hours and the header's minutes. The
 * other defaults live in this object. Each is readable through a property with a private setter
 * and changeable only through its matching write-only set* property.
 */
namespace ValdeTra.Mpp
{
    /// <summary>
    /// The working-time lengths of the project calendar, in hours and days (kept in the project
    /// header), and the project's defaults for new tasks and resources.
    /// </summary>
    public class DefaultSettings
    {
        /// <summary>
        /// The header instance given to the constructor; every read and write of minutes or days
        /// goes to this same object.
        /// </summary>
        private readonly ProjectHeader header;

        internal DefaultSettings(ProjectHeader header)
        {
            this.header = header;
        }

        /// <summary>
        /// Example: MinutesPerDay 480 reads as 8.0 hours; 450 reads as 7.5.
        /// </summary>
        public double DefaultHoursInDay => header.MinutesPerDay / 60.0;

        public double DefaultHoursInWeek => header.MinutesPerWeek / 60.0;

        /// <summary>
        /// Returned as stored, with no conversion.
        /// </summary>
        public double DefaultDaysPerMonth => header.DaysPerMonth;

        internal ProjectHeader Header => header;

        /// <summary>
        /// The initial values hold until the set* properties below change them. DefaultWorkUnits
        /// starts at 0, and the two flags start false.
        /// </summary>
        public TimeUnitsEnum DefaultDurationUnits { get; private set; } = TimeUnitsEnum.Days;

        public MPXRate DefaultOvertimeRate { get; private set; } = new MPXRate(0, 1);

        public MPXRate DefaultStandardRate { get; private set; } = new MPXRate(0, 1);

        public int DefaultWorkUnits { get; private set; }

        public bool SplitInProgressTasks { get; private set; }

        public bool UpdatingTaskStatusUpdatesResourceStatus { get; private set; }

        public TimeUnitsEnum setDefaultDurationUnits { set { DefaultDurationUnits = value; } }

        /// <summary>
        /// Rounded to whole minutes with Math.Round's default to-even rule, so precision below a
        /// minute is lost. Example: 7.51 hours is 450.6 minutes, stored as 451 and read back as
        /// about 7.5167.
        /// </summary>
        public float setDefaultHoursInDay { set { header.MinutesPerDay = (int)System.Math.Round(value * 60); } }

        public float setDefaultHoursInWeek { set { header.MinutesPerWeek = (int)System.Math.Round(value * 60); } }

        public MPXRate setDefaultOvertimeRate { set { DefaultOvertimeRate = value; } }

        public MPXRate setDefaultStandardRate { set { DefaultStandardRate = value; } }

        public int setDefaultWorkUnits { set { DefaultWorkUnits = value; } }

        public bool setSplitInProgressTasks { set { SplitInProgressTasks = value; } }

        public bool setUpdatingTaskStatusUpdatesResourceStatus { set { UpdatingTaskStatusUpdatesResourceStatus = value; } }
    }
}
