using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PrinoZa;
using ValdeTra.Mpp;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.Sources.Forms;
using Velvario.GalraLix.Sources.Utils;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;

namespace Velvario.GalraLix
{
    /// <summary>
    /// The cloud drives: their clients, opening a project from them and saving a new one there.
    /// </summary>
    public partial class MainSolo : RibbonForm
    {
        private static readonly string[] CloudProjectExtensions = { ".mpp", ".mpx", ".xml" };

        /// <summary>
        /// The client of a drive by its lower-case name, created the first time it is asked for.
        /// </summary>
        public CloudStorageConsumer GetCloudConsumer(string cloudName)
        {
            switch (cloudName)
            {
                case "drive365":
                    return Drive365ConsumerInstance ?? (Drive365ConsumerInstance = new Drive365Consumer());
                case "onedrive":
                case "onedrive(business)":
                    return OneDriveConsumerInstance ?? (OneDriveConsumerInstance = new OneDriveConsumer());
                case "googledrive":
                    return GoogleDriveConsumerInstance ?? (GoogleDriveConsumerInstance = new CloudStorageConsumer("GoogleDrive"));
                case "dropbox":
                    return DropboxConsumerInstance ?? (DropboxConsumerInstance = new CloudStorageConsumer("Dropbox"));
                case "box":
                    return BoxConsumerInstance ?? (BoxConsumerInstance = new CloudStorageConsumer("Box"));
                case "sharepoint":
                    return SharePointConsumerInstance ?? (SharePointConsumerInstance = new SharepointConsumer());
                case "basecamp":
                    return BaseCampConsumerInstance ?? (BaseCampConsumerInstance = new BasecampConsumer());
                case "projectonline":
                    return ProjectConsumerInstance ?? (ProjectConsumerInstance = new ProjectConsumer());
                default:
                    return null;
            }
        }

        /// <summary>
        /// Drive 365 is the account's drive: signed out, the user is asked to sign in first
        /// (unless silent); true when its user is known.
        /// </summary>
        public bool AuthenticateDrive365(bool silent)
        {
            return AuthenticateCloud(GetCloudConsumer("drive365"), silent);
        }

        /// <summary>
        /// A drive signs in as the account: signed out, the user is asked to sign in first
        /// (unless silent); true when the drive's user is known.
        /// </summary>
        public bool AuthenticateCloud(CloudStorageConsumer consumer, bool silent)
        {
            if (consumer.GetUser() == null && !silent)
            {
                UPSHelper.Instance.SignIn();
            }
            return consumer.GetUser() != null;
        }

        /// <summary>
        /// The picker's drive of a drive's lower-case name.
        /// </summary>
        private static CloudFilePicker.CloudStorage CloudOf(string cloudName)
        {
            return (CloudFilePicker.CloudStorage)Enum.Parse(typeof(CloudFilePicker.CloudStorage), cloudName, true);
        }

        public bool FileIsOnDrive365()
        {
            return fileLocation?.locationType == FileLocation.FileLocationType.Drive365;
        }

        #region Open from a drive

        public void OpenFromDrive365(object sender, EventArgs e, string fileId = null, bool fromUrlOrRecent = false)
        {
            if (!AuthenticateDrive365(false))
            {
                return;
            }
            OpenFromCloud(CloudFilePicker.CloudStorage.Drive365, "drive365", fileId);
        }

        public void OpenFromOneDrive(object sender, EventArgs e, string fileId = null)
        {
            OpenFromCloud(CloudFilePicker.CloudStorage.OneDrive, "onedrive", fileId);
        }

        public void OpenFromGoogleDrive(object sender, EventArgs e, string fileId = null)
        {
            OpenFromCloud(CloudFilePicker.CloudStorage.GoogleDrive, "googledrive", fileId);
        }

        public void OpenFromDropbox(object sender, EventArgs e, string fileId = null)
        {
            OpenFromCloud(CloudFilePicker.CloudStorage.Dropbox, "dropbox", fileId);
        }

        public void OpenFromBox(object sender, EventArgs e, string fileId = null)
        {
            OpenFromCloud(CloudFilePicker.CloudStorage.Box, "box", fileId);
        }

        public void OpenFromSharepoint(object sender, EventArgs e, string fileId = null)
        {
            OpenFromCloud(CloudFilePicker.CloudStorage.SharePoint, "sharepoint", fileId);
        }

        public void OpenFromBaseCamp(object sender, EventArgs e, string fileId = null)
        {
            OpenFromCloud(CloudFilePicker.CloudStorage.BaseCamp, "basecamp", fileId);
        }

        public void OpenFromProjectOnline(object sender, EventArgs e, string fileId = null)
        {
            OpenFromCloud(CloudFilePicker.CloudStorage.ProjectOnline, "projectonline", fileId);
        }

        /// <summary>
        /// Opens the drive's file of that id, or the one the user picks from the drive.
        /// </summary>
        private void OpenFromCloud(CloudFilePicker.CloudStorage cloud, string cloudName, string fileId)
        {
            if (!ConfirmationDialog())
            {
                return;
            }

            CloudStorageConsumer consumer = GetCloudConsumer(cloudName);
            if (!AuthenticateCloud(consumer, false))
            {
                return;
            }
            CloudItem item;
            try
            {
                if (fileId != null)
                {
                    item = new CloudItem { Id = fileId, Name = Path.GetFileName(fileId.TrimEnd('/')) };
                }
                else
                {
                    List<CloudItem> items = consumer.ListFilesInFolder(consumer.getRootFolderId(), CloudProjectExtensions);
                    using (var picker = new CloudFilePicker(cloud, consumer, items))
                    {
                        if (picker.ShowDialog(this) != DialogResult.OK || picker.SelectedCloudItem == null)
                        {
                            return;
                        }
                        item = picker.SelectedCloudItem;
                    }
                }

                using (Stream content = consumer.GetDocument(item.Id))
                {
                    FileOpen(content, item.Name, MPPFile.AgileMethodologies.Other, false, null, cloudName);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                TalvaDor.HMessageBox.Show(e.Message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
                return;
            }

            if (mppIsOpen && mFile.mFileName == item.Name)
            {
                CloudItem = item;
                fileLocation = new FileLocation { locationType = (FileLocation.FileLocationType)Enum.Parse(typeof(FileLocation.FileLocationType), cloud.ToString()) };
            }
        }

        #endregion

        /// <summary>
        /// Saves the project as a new file of that name in the drive's root folder.
        /// </summary>
        public void SaveCloudNewDocument(string cloudName, string fileName)
        {
            CloudStorageConsumer consumer = GetCloudConsumer(cloudName);
            if (consumer != null && AuthenticateCloud(consumer, false))
            {
                SaveToCloud(cloudName, fileName, consumer.getRootFolderId(), null);
            }
        }

        /// <summary>
        /// Sharing goes through Drive 365: a project not there yet is saved there first; then the
        /// user chooses whether to share the project or the view.
        /// </summary>
        public void ShowShareDialog(HTrack.Events triggerEvent, Action afterShare = null, Action afterCancel = null)
        {
            HTrack.TrackEvent(triggerEvent);
            if (!FileIsOnDrive365())
            {
                SaveAs("drive365");
            }
            if (!FileIsOnDrive365())
            {
                afterCancel?.Invoke();
                return;
            }

            using (var chooser = new ShareTypeChooser())
            {
                if (chooser.ShowDialog(this) != DialogResult.OK)
                {
                    afterCancel?.Invoke();
                    return;
                }
            }
            UserSharedProject = true;
            afterShare?.Invoke();
        }
    }
}
