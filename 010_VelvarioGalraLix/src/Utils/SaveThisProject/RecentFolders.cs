using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Velvario.GalraLix.src.Utils.SaveThisProject
{
    public static class RecentFolders
    {
        /// <summary>
        /// The folders projects were saved to, the latest first (a copy the caller may trim). The
        /// save dialog's picker starts on the default location: until the user sets one, the
        /// Documents folder, offered first.
        /// </summary>
        public static List<RecentFolderItem> GetRecentFolderItems()
        {
            List<RecentFolderItem> items = Enumerable.Reverse(Global.Settings.folders).ToList();
            if (!items.Any(item => item.IsDefaultLocation))
            {
                string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                items.Insert(0, new RecentFolderItem { FolderPath = documents, FolderName = Path.GetFileName(documents), IsDefaultLocation = true });
            }
            return items;
        }
    }
}
