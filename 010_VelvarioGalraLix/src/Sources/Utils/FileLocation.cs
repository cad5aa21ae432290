namespace Velvario.GalraLix.Sources.Utils
{
    /// <summary>
    /// Where the open project was opened from or saved to; e-mailing the file itself needs an
    /// uploaded one. A cloud drive's type has the name of CloudFilePicker's drive.
    /// </summary>
    public class FileLocation
    {
        public enum FileLocationType
        {
            Unknown,
            Upload,
            Drive365,
            Box,
            Dropbox,
            OneDrive,
            GoogleDrive,
            SharePoint,
            BaseCamp,
            ProjectOnline,
        }

        public FileLocationType locationType = FileLocationType.Unknown;

        public bool IsCloud => locationType != FileLocationType.Unknown && locationType != FileLocationType.Upload;

        /// <summary>
        /// Makes this the location of the project open in the main window.
        /// </summary>
        public void Commit()
        {
            Global.app.fileLocation = this;
        }
    }
}
