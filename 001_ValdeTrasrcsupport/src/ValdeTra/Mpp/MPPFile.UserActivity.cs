/*
 * Creates the file's UserActivityHistory on first access and returns that same instance on every
 * later access.
 */
using ValdeTra.support.UserActivity;

namespace ValdeTra.Mpp
{
    public partial class MPPFile
    {
        public UserActivityHistory UserActivityHistory => userActivityHistory ?? (userActivityHistory = new UserActivityHistory(this));

        private UserActivityHistory userActivityHistory;
    }
}
