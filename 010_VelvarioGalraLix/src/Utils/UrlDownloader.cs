using System;
using System.IO;
using System.Net;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Utils
{
    /// <summary>
    /// Downloads a project file from an address into a stream (left at its start). A download that
    /// fails sets m_failure; one that succeeds tells the main window.
    /// </summary>
    public class UrlDownloader
    {
        private readonly MemoryStream m_Stream;

        public bool m_failure;

        public UrlDownloader(MemoryStream stream)
        {
            m_Stream = stream;
        }

        public void Download(string url)
        {
            try
            {
                byte[] data;
                using (var client = new WebClient())
                {
                    data = client.DownloadData(url);
                }

                m_Stream.Write(data, 0, data.Length);
                m_Stream.Position = 0;
                Global.app.SetSuccesfulDownload();
            }
            catch (Exception e)
            {
                m_failure = true;
                Tracking.TrackError(e);
            }
        }
    }
}
