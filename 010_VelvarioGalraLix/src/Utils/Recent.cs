using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using EltaVo;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.src.Utils.SaveThisProject;

namespace Velvario.GalraLix.Utils
{
    /// <summary>
    /// The user's options and recent lists (files opened, folders saved to), kept in Recent.xml in
    /// the user's settings folder: read by Load when the program starts, written by SaveOptions.
    /// </summary>
    public class Recent
    {
        private const string FileName = "Recent.xml";

        /// <summary>
        /// As many as the backstage has buttons for.
        /// </summary>
        private const int MaxFolders = 10;

        /// <summary>
        /// The user's settings folder of the program.
        /// </summary>
        public static string SettingsFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);

        /// <summary>
        /// The recent files, the latest first.
        /// </summary>
        public List<string> items = new List<string>();

        /// <summary>
        /// The folders projects were saved to, the latest last.
        /// </summary>
        public List<RecentFolderItem> folders = new List<RecentFolderItem>();

        public bool ShowViewBar = true;
        public bool ShowMSCalendarView;
        public bool ShowErix = true;
        public bool HideOverallocationAlerts;
        public bool HideScheduleDuringTimeOffHoliday;
        public bool UseGlobalSettings;

        /// <summary>
        /// Minutes between automatic saves (0: off); the second closes the project after saving.
        /// </summary>
        public int AutosaveInterval;
        public int AutosaveAndCloseInterval;

        /// <summary>
        /// The date format (OptionsViewDate's ID) dates are shown in.
        /// </summary>
        public int DateFormat = 1;

        public bool TrackCrashes;
        public bool TrackEvents;
        public bool EnableLocalLogs;
        public string LocalLogsFilePath = string.Empty;

        public bool DontShowAgain_GetStarted;
        public bool DontShowAgain_AddNewTeamMember;

        /// <summary>
        /// The project server and SharePoint sites last signed in to.
        /// </summary>
        public string CollaborateURL = string.Empty;
        public string CollaborateSharepointURL = string.Empty;

        /// <summary>
        /// The connection to the project server.
        /// </summary>
        [XmlIgnore]
        public MPPCentral CollaborateMPP = new MPPCentral();

        [XmlIgnore]
        public bool is3D;

        /// <summary>
        /// The saved settings, or the defaults when there are none (or they can't be read).
        /// </summary>
        public static Recent Load()
        {
            string path = Path.Combine(SettingsFolder, FileName);
            if (!File.Exists(path))
                return new Recent();

            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    return (Recent)new XmlSerializer(typeof(Recent)).Deserialize(stream);
                }
            }
            catch (InvalidOperationException e)
            {
                Tracking.TrackError(e);
                return new Recent();
            }
        }

        public void SaveOptions()
        {
            Directory.CreateDirectory(SettingsFolder);
            using (FileStream stream = File.Create(Path.Combine(SettingsFolder, FileName)))
            {
                new XmlSerializer(typeof(Recent)).Serialize(stream, this);
            }
        }

        /// <summary>
        /// Puts the folder last (the latest), in place of the entry it had, and saves. Past
        /// MaxFolders the oldest that is not a default location goes.
        /// </summary>
        public void AddFolder(RecentFolderItem folder)
        {
            folders.RemoveAll(item => IsSameFolder(item, folder));
            folders.Add(folder);

            RecentFolderItem oldest;
            while (folders.Count > MaxFolders && (oldest = folders.Find(item => !item.IsDefaultLocation)) != null)
            {
                folders.Remove(oldest);
            }

            SaveOptions();
        }

        /// <summary>
        /// Replaces the entry of the same folder, keeping its place, and saves.
        /// </summary>
        public void ReplaceRecentFolder(RecentFolderItem folder)
        {
            int index = folders.FindIndex(item => IsSameFolder(item, folder));
            if (index >= 0)
            {
                folders[index] = folder;
                SaveOptions();
            }
        }

        private static bool IsSameFolder(RecentFolderItem a, RecentFolderItem b)
        {
            return string.Equals(a.CloudName ?? string.Empty, b.CloudName ?? string.Empty, StringComparison.OrdinalIgnoreCase)
                && string.Equals(a.FolderPath, b.FolderPath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
