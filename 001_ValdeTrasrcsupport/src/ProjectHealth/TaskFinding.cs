namespace ValdeTra.src.support.ProjectHealth
{
    /// <summary>
    /// Represents the smallest task details needed to report one project health issue.
    /// </summary>
    /// <remarks>
    /// This class records a task's user-visible identity so later messages can say
    /// which task needs attention.
    /// </remarks>
    public sealed class TaskFinding
    {
        /// <summary>
        /// Initializes one task finding.
        /// </summary>
        /// <param name="uniqueId">The unique Microsoft Project task identifier.</param>
        /// <param name="id">The task identifier displayed in Microsoft Project's ID column.</param>
        /// <param name="name">The task name.</param>
        /// <remarks>
        /// This constructor stores one task's identifying details.
        /// We need this small value object because several project health rules
        /// return the same task detail and should not duplicate property names or
        /// rely on unclear tuple members.
        /// </remarks>
        public TaskFinding(int uniqueId, int id, string name)
        {
            // No value is checked here, so a null name is stored as given and later formatting has
            // to cope with it.
            UniqueID = uniqueId;
            // The displayed ID is kept apart from UniqueID because the two can differ for the same
            // task, and messages should use the one users see.
            ID = id;
            // This is stored exactly as passed, with no trimming or normalization, so each rule
            // decides how to compare names.
            Name = name;
        }

        /// <summary>
        /// Gets the unique Microsoft Project task identifier.
        /// </summary>
        /// <remarks>
        /// This property supports deterministic task identity checks within one
        /// health scan. It is not automatically shown to users, because the
        /// clipboard summary should say which task needs attention without
        /// exposing unclear database identifiers.
        /// </remarks>
        public int UniqueID { get; }

        /// <summary>
        /// Gets the user-visible Microsoft Project task identifier.
        /// </summary>
        /// <remarks>
        /// This property preserves the ID users see in Microsoft Project so a
        /// later message can identify the task without exposing database keys.
        /// </remarks>
        public int ID { get; }

        /// <summary>
        /// Gets the task name.
        /// </summary>
        /// <remarks>
        /// This property lets every project health rule report the task that
        /// needs attention in a way that makes sense to a project manager.
        /// </remarks>
        public string Name { get; }
    }
}
