using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The project's working day: when it starts and ends.
    /// </summary>
    public class DateTimeSettings
    {
        public DateTime DefaultStartTimeAsDate { get; private set; } = DateTime.MinValue.AddHours(8);

        public DateTime DefaultEndTimeAsDate { get; private set; } = DateTime.MinValue.AddHours(17);

        public DateTime setDefaultStartTime { set { DefaultStartTimeAsDate = DateTime.MinValue + value.TimeOfDay; } }

        public DateTime setDefaultEndTime { set { DefaultEndTimeAsDate = DateTime.MinValue + value.TimeOfDay; } }
    }

    /// <summary>
    /// The project's defaults for new tasks and resources; hours per day and week are kept in
    /// the project header as minutes.
    /// </summary>
    public class DefaultSettings
    {
        private readonly MPPFile file;

        public DefaultSettings(MPPFile file)
        {
            this.file = file;
        }

        public TimeUnitsEnum DefaultDurationUnits { get; private set; } = TimeUnitsEnum.Days;

        public float DefaultHoursInDay => file.ProjectHeader.MinutesPerDay / 60f;

        public float DefaultHoursInWeek => file.ProjectHeader.MinutesPerWeek / 60f;

        public MPXRate DefaultOvertimeRate { get; private set; } = new MPXRate(0, 1);

        public MPXRate DefaultStandardRate { get; private set; } = new MPXRate(0, 1);

        public int DefaultWorkUnits { get; private set; }

        public bool SplitInProgressTasks { get; private set; }

        public bool UpdatingTaskStatusUpdatesResourceStatus { get; private set; }

        public TimeUnitsEnum setDefaultDurationUnits { set { DefaultDurationUnits = value; } }

        public float setDefaultHoursInDay { set { file.ProjectHeader.MinutesPerDay = (int)Math.Round(value * 60); } }

        public float setDefaultHoursInWeek { set { file.ProjectHeader.MinutesPerWeek = (int)Math.Round(value * 60); } }

        public MPXRate setDefaultOvertimeRate { set { DefaultOvertimeRate = value; } }

        public MPXRate setDefaultStandardRate { set { DefaultStandardRate = value; } }

        public int setDefaultWorkUnits { set { DefaultWorkUnits = value; } }

        public bool setSplitInProgressTasks { set { SplitInProgressTasks = value; } }

        public bool setUpdatingTaskStatusUpdatesResourceStatus { set { UpdatingTaskStatusUpdatesResourceStatus = value; } }
    }

    /// <summary>
    /// Where the project's shared resource pool file is: the stored path, the path relative to
    /// this project, and the project's own folder; BrowsePath is the one found.
    /// </summary>
    public class ResourcePoolInfo
    {
        public string mResourcePoolPath = "";
        public string mResourcePoolRelativePath = "";
        public string mResourcePoolLocalPath = "";
        public string mResourcePoolBrowsePath;
        public bool mFileExists;

        public string ResourcePoolLocalPath => mResourcePoolLocalPath;

        public string BrowsePath => mResourcePoolBrowsePath;
    }
}
