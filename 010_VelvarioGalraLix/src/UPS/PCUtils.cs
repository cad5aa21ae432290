using System.Diagnostics;

namespace Velvario.GalraLix.src.UPS
{
    public static class PCUtils
    {
        /// <summary>
        /// Hands the address to the system's web browser.
        /// </summary>
        public static void OpenUrl(string url)
        {
            Process.Start(url);
        }
    }
}
