using System;
using System.Drawing;
using Newtonsoft.Json;
using Velvario.GalraLix.Properties;

namespace Velvario.GalraLix.src.Utils.SaveThisProject
{
    /// <summary>
    /// A folder a project was saved to: a local folder, or a folder of a cloud drive (CloudName is
    /// the drive's storage name, e.g. "googledrive", "drive365").
    /// </summary>
    public class RecentFolderItem
    {
        public string CloudName { get; set; }

        public string FolderPath { get; set; }

        public string FolderName { get; set; }

        /// <summary>
        /// The folder offered first when saving.
        /// </summary>
        public bool IsDefaultLocation { get; set; }

        [JsonIgnore]
        public bool IsFromCloud => !string.IsNullOrEmpty(CloudName);

        public string GetJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Null for text that is not a folder item.
        /// </summary>
        public static RecentFolderItem GetFolderItemFromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<RecentFolderItem>(json);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// The drive's name as the program shows it ("googledrive" gives "GoogleDrive"); an unknown
        /// name is returned as it is.
        /// </summary>
        public static string GetCloudName(string cloudName)
        {
            switch ((cloudName ?? string.Empty).ToLowerInvariant())
            {
                case "googledrive": return "GoogleDrive";
                case "onedrive": return "OneDrive";
                case "onedrivebusiness":
                case "onedrive(business)": return "OneDrive(business)";
                case "dropbox": return "Dropbox";
                case "box": return "Box";
                case "sharepoint": return "SharePoint";
                case "drive365": return "Drive365";
                case "basecamp": return "BaseCamp";
                case "projectonline": return "ProjectOnline";
                default: return cloudName;
            }
        }

        /// <summary>
        /// The drive's small icon, or the folder icon for a local folder.
        /// </summary>
        public Image GetIcon()
        {
            switch (IsFromCloud ? GetCloudName(CloudName) : string.Empty)
            {
                case "GoogleDrive": return Resources.googledrive_small;
                case "OneDrive": return Resources.onedrive_small;
                case "OneDrive(business)": return Resources.onedriveBusiness;
                case "Dropbox": return Resources.dropbox_small;
                case "Box": return Resources.box_small;
                case "SharePoint": return Resources.sharepoint_small;
                case "Drive365": return Resources.drive365;
                case "BaseCamp": return Resources.basecamp_small;
                case "ProjectOnline": return Resources.projectonline_small;
                default: return Resources.folderIcon;
            }
        }
    }
}
