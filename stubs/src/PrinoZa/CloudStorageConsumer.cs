// Stand-in for the maker's cloud drive clients (PrinoZa): Drive365, OneDrive, SharePoint, Project
// Online and Basecamp. Each drive is a folder on this machine (a subfolder named after the drive
// under the folder of the "CloudStorageFolder" app setting, else under the user's local
// application data), and its sign-in is the account's: while no account session is open
// (InMemoryAccountService), the drive lists and reads nothing. Item ids are paths inside the drive
// folder, "/" being its root.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using UPSClient_PCL;

namespace PrinoZa
{
    public class CloudItem
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public bool isFolder { get; set; }
    }

    public class CloudUser
    {
        public string Name { get; set; }

        public string email { get; set; }
    }

    public class CloudConfig
    {
        /// <summary>
        /// The site the drive signs in to (SharePoint, Project Online).
        /// </summary>
        public string authorizeUri { get; set; }
    }

    public class OAuthToken
    {
        public string access_token { get; set; }

        public string refresh_token { get; set; }

        public DateTime? expiration_time { get; set; }
    }

    public class CloudStorageConsumer
    {
        public const string RootFolderId = "/";

        private static string _storageFolder;

        /// <summary>
        /// The folder that holds every drive's folder.
        /// </summary>
        public static string StorageFolder
        {
            get
            {
                return _storageFolder ?? (_storageFolder = ConfigurationManager.AppSettings["CloudStorageFolder"]
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CloudStorage"));
            }
            set { _storageFolder = value; }
        }

        public string pickerName;

        public OAuthToken token;

        public CloudConfig config = new CloudConfig();

        public CloudStorageConsumer(string pickerName)
        {
            this.pickerName = pickerName;
        }

        public string PickerName => pickerName;

        protected string DriveFolder => Path.Combine(StorageFolder, pickerName);

        public string getRootFolderId()
        {
            return RootFolderId;
        }

        /// <summary>
        /// The signed-in account as the drive's user; null while no account is signed in.
        /// </summary>
        public CloudUser GetUser()
        {
            var email = InMemoryAccountService.SignedInEmail;
            return email == null ? null : new CloudUser { email = email };
        }

        public string GetLogOutEndpoint()
        {
            return "https://www.portal.example/ups/Account/SignOut";
        }

        public virtual void SignOut()
        {
            token = null;
        }

        /// <summary>
        /// The folders and the files with one of the extensions (any file when none is given) in
        /// a folder, folders first, each by name.
        /// </summary>
        public List<CloudItem> ListFilesInFolder(string folderId, IEnumerable<string> extensions)
        {
            var folder = new DirectoryInfo(PathOf(folderId));
            if (!folder.Exists)
            {
                throw new DirectoryNotFoundException("No folder " + folderId + " in " + pickerName + ".");
            }
            var allowed = extensions?.ToList();
            var folders = folder.GetDirectories().OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase)
                .Select(d => new CloudItem { Id = IdOf(d.FullName), Name = d.Name, isFolder = true });
            var files = folder.GetFiles().Where(f => allowed == null || allowed.Count == 0 || allowed.Any(e => f.Name.EndsWith(e, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase)
                .Select(f => new CloudItem { Id = IdOf(f.FullName), Name = f.Name, isFolder = false });
            return folders.Concat(files).ToList();
        }

        /// <summary>
        /// The id in a shared link's parameter "Service://id".
        /// </summary>
        public string GetUniqueIdFromUrlParam(string urlParam)
        {
            int start = urlParam.IndexOf("://", StringComparison.Ordinal);
            return start < 0 ? urlParam : urlParam.Substring(start + 3);
        }

        /// <summary>
        /// The item of a shared link's parameter "Service://site#id"; the site becomes the one the
        /// drive signs in to.
        /// </summary>
        public CloudItem GetCloudItemFromParam(string urlParam)
        {
            string rest = GetUniqueIdFromUrlParam(urlParam);
            int split = rest.LastIndexOf('#');
            if (split >= 0)
            {
                config.authorizeUri = rest.Substring(0, split);
                rest = rest.Substring(split + 1);
            }
            return new CloudItem { Id = rest, Name = Path.GetFileName(rest.TrimEnd('/')), isFolder = Directory.Exists(PathOf(rest)) };
        }

        public Stream GetDocument(string id)
        {
            return new MemoryStream(File.ReadAllBytes(PathOf(id)));
        }

        public CloudItem SaveOverwriteDocument(Stream content, string id, string contentType)
        {
            string path = PathOf(id);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("No file " + id + " in " + pickerName + ".");
            }
            Write(content, path);
            return new CloudItem { Id = IdOf(path), Name = Path.GetFileName(path) };
        }

        public CloudItem SaveCreateDocument(Stream content, string fileName, string contentType, string folderId)
        {
            string path = Path.Combine(PathOf(folderId), Path.GetFileName(fileName));
            Write(content, path);
            return new CloudItem { Id = IdOf(path), Name = Path.GetFileName(path) };
        }

        private static void Write(Stream content, string path)
        {
            if (content.CanSeek)
            {
                content.Position = 0;
            }
            using (var file = File.Create(path))
            {
                content.CopyTo(file);
            }
        }

        /// <summary>
        /// The local path of an item; refuses while no account is signed in and for ids that leave
        /// the drive's folder.
        /// </summary>
        protected string PathOf(string id)
        {
            if (InMemoryAccountService.SignedInEmail == null)
            {
                throw new UnauthorizedAccessException("Not signed in to " + pickerName + ".");
            }
            Directory.CreateDirectory(DriveFolder);
            string root = Path.GetFullPath(DriveFolder);
            string path = Path.GetFullPath(Path.Combine(root, (id ?? RootFolderId).TrimStart('/', '\\')));
            if (path != root && !path.StartsWith(root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                throw new UnauthorizedAccessException("The item " + id + " is not in " + pickerName + ".");
            }
            return path;
        }

        protected string IdOf(string path)
        {
            string root = Path.GetFullPath(DriveFolder).TrimEnd(Path.DirectorySeparatorChar);
            return "/" + path.Substring(root.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
        }
    }

    public class Drive365Consumer : CloudStorageConsumer
    {
        public Drive365Consumer() : base("Drive365")
        {
        }

        /// <summary>
        /// True when the file was written after the time given (local time).
        /// </summary>
        internal bool ChangedSince(string id, DateTime since)
        {
            string path = PathOf(id);
            return File.Exists(path) && File.GetLastWriteTime(path) > since;
        }

        public void DeleteFile(CloudItem item)
        {
            File.Delete(PathOf(item.Id));
        }
    }

    public class OneDriveConsumer : CloudStorageConsumer
    {
        public OneDriveConsumer() : base("OneDrive")
        {
        }

        public bool IsOneDriveBusiness
        {
            get { return pickerName == "OneDrive(business)"; }
            set { pickerName = value ? "OneDrive(business)" : "OneDrive"; }
        }
    }

    public class SharepointConsumer : CloudStorageConsumer
    {
        public SharepointConsumer() : base("SharePoint")
        {
        }
    }

    public class ProjectConsumer : CloudStorageConsumer
    {
        public ProjectConsumer() : base("ProjectOnline")
        {
        }
    }

    public class BasecampConsumer : CloudStorageConsumer
    {
        public BasecampConsumer() : base("BaseCamp")
        {
        }

        /// <summary>
        /// The application name the drive announces itself with.
        /// </summary>
        public string appName;
    }

    /// <summary>
    /// Reports who has a Drive365 file open; with no collaboration server here it only keeps
    /// whether it was stopped.
    /// </summary>
    public class Drive365OnlineUsersClient
    {
        public bool IsStopped { get; private set; }

        public void StopSendingRequestsAndDisconnect()
        {
            IsStopped = true;
        }
    }

    public static class TokenSecurity
    {
        public enum CloudTokensEnum
        {
            Dropbox,
            BaseCamp,
        }
    }
}
