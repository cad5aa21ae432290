namespace ValdeTra.Mpp
{
    public partial class Task
    {
        /// <summary>
        /// For an external task (ExternalTask set), the path of the project the task belongs to.
        /// </summary>
        public string ExternalProjectPath { get; set; }

        /// <summary>
        /// For an external task, its unique ID in its own project.
        /// </summary>
        public int ExternalTaskUniqueID { get; set; }
    }
}
