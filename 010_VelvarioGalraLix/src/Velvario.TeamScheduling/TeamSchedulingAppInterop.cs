using Velvario.GalraLix;

namespace Velvario.TeamScheduling
{
    /// <summary>
    /// What the team schedule needs to know of the program.
    /// </summary>
    public static class TeamSchedulingAppInterop
    {
        /// <summary>
        /// The cloud file id of the open project; null when it was not opened from the cloud.
        /// </summary>
        public static string GetDrive365FileId()
        {
            return Global.app?.CloudItem?.Id;
        }
    }
}
