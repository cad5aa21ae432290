namespace ValdeTra.Mpp
{
    /// <summary>
    /// The subproject inserted at a task; subFile is set once the subproject file is open.
    /// </summary>
    public partial class SubprojectInfo
    {
        public MPPFile subFile;
    }
}
