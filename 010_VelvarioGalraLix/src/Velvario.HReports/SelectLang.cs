using System.IO;
using System.Linq;
using Velvario.GalraLix;

namespace Velvario.HReports
{
    /// <summary>
    /// The languages the program can be shown in: one language file each in the Languages folder
    /// beside the program.
    /// </summary>
    public static class SelectLang
    {
        /// <summary>
        /// Whether there is more than one language to choose from; empty files do not count.
        /// </summary>
        public static bool MutipleLanguages()
        {
            DirectoryInfo folder = new DirectoryInfo(Path.Combine(Global.mAppPath, "Languages"));
            return folder.Exists && folder.GetFiles("*.xml").Count(file => file.Length > 0) > 1;
        }
    }
}
