namespace Velvario.GalraLix.Sources.Utils
{
    /// <summary>
    /// Where the open project was opened from or saved to; e-mailing the file itself needs an
    /// uploaded one.
    /// </summary>
    public class FileLocation
    {
        public enum FileLocationType
        {
            Unknown,
            Upload,
            Drive365,
        }

        public FileLocationType locationType = FileLocationType.Unknown;

        /// <summary>
        /// Makes this the location of the project open in the main window.
        /// </summary>
        public void Commit()
        {
            Global.app.fileLocation = this;
        }
    }
}
