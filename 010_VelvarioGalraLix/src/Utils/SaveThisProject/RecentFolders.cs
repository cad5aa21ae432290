using System.Collections.Generic;
using System.Linq;

namespace Velvario.GalraLix.src.Utils.SaveThisProject
{
    public static class RecentFolders
    {
        /// <summary>
        /// The folders projects were saved to, the latest first (a copy the caller may trim).
        /// </summary>
        public static List<RecentFolderItem> GetRecentFolderItems()
        {
            return Enumerable.Reverse(Global.Settings.folders).ToList();
        }
    }
}
