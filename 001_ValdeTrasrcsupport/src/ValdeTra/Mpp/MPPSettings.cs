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
