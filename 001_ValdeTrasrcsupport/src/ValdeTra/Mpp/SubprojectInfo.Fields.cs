using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// Where an inserted subproject is and whether its file was found.
    /// </summary>
    public partial class SubprojectInfo
    {
        public bool fileExists { get; set; }
        public string mLocalPath { get; set; }
        public string mPath { get; set; }
        public string mRelativePath { get; set; }
        public string mSubprojectPath { get; set; }

        public int TaskUniqueId { get; set; }
        public int ID { get; set; }
        public string SubProjectPath { get; set; }
        public string mParentProject { get; set; }
        public string mParentProjectLocal { get; set; }

        /// <summary>
        /// The subproject file as found (stored, relative or local path), or the local path when
        /// none was found, unless a load sets it.
        /// </summary>
        public string SubProjectLocalPath { get => subProjectLocalPath ?? (fileExists ? mPath : mLocalPath); set => subProjectLocalPath = value; }

        private string subProjectLocalPath;

        /// <summary>
        /// The path as the project shows it ("Drive365://..." for a subproject in the cloud drive).
        /// </summary>
        public string VisiblePath => SubProjectPath ?? mPath;

        public bool IsFromCloud => VisiblePath != null && VisiblePath.StartsWith("Drive365://", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The cloud drive's ID of the subproject file.
        /// </summary>
        public string CloudFileId { get; set; }

        /// <summary>
        /// The path a file dialog opens on.
        /// </summary>
        public string BrowsePath => SubProjectLocalPath;

        /// <summary>
        /// The subproject's full local path.
        /// </summary>
        public string LongPathAbs => string.IsNullOrEmpty(SubProjectLocalPath) || IsFromCloud ? SubProjectLocalPath : System.IO.Path.GetFullPath(SubProjectLocalPath);
    }
}
