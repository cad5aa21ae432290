namespace ValdeTra.Mpp
{
    public partial class ProjectHeader
    {
        /// <summary>
        /// The Links Between Projects dialog opens with the project when an external task has
        /// changed.
        /// </summary>
        public bool ShowExternaLinkForm { get; set; } = true;
    }
}
