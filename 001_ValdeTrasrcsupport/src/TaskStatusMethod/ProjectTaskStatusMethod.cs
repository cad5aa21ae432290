namespace ValdeTra.src.support.TaskStatusMethod
{
    /// <summary>
    /// How the status of the project's tasks is worked out.
    /// </summary>
    public enum ProjectTaskStatusMethod
    {
        Default,
        /// <summary>
        /// Status from a cost field holding each task's highest allowed cost.
        /// </summary>
        Custom,
    }
}
