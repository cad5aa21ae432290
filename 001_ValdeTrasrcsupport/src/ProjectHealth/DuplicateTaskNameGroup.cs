using System.Collections.Generic;

namespace ValdeTra.src.support.ProjectHealth
{
    /// <summary>
    /// Represents duplicate task names after display-name normalization.
    /// </summary>
    /// <remarks>
    /// This class groups the tasks whose names are duplicates after normalization.
    /// </remarks>
    public sealed class DuplicateTaskNameGroup
    {
        /// <summary>
        /// Initializes one duplicate task-name group.
        /// </summary>
        /// <param name="normalizedName">Name after trimming, case normalization, and whitespace normalization.</param>
        /// <param name="displayName">First observed display name for the group.</param>
        /// <param name="tasks">Tasks that share the normalized name.</param>
        /// <remarks>
        /// This constructor groups tasks whose names differ only by formatting.
        /// </remarks>
        public DuplicateTaskNameGroup(string normalizedName, string displayName, IList<TaskFinding> tasks)
        {
            // This is the grouping key, kept separate from DisplayName so that comparisons never
            // depend on how the name was first written.
            NormalizedName = normalizedName;
            // This holds the first spelling seen in the group and is the one the duplicate-name
            // message quotes.
            DisplayName = displayName;
            // The list is copied so that later changes to the caller's list cannot alter the
            // group. A null list throws here.
            Tasks = new List<TaskFinding>(tasks);
        }

        /// <summary>
        /// Gets the normalized duplicate name.
        /// </summary>
        /// <remarks>
        /// This property gives later duplicate-name formatting a stable group key
        /// that does not change because of letter case or extra spaces.
        /// </remarks>
        public string NormalizedName { get; }

        /// <summary>
        /// Gets the first observed display name for the group.
        /// </summary>
        /// <remarks>
        /// This property preserves a user-recognizable version of the duplicate
        /// name for messages after the normalized name has been used for grouping.
        /// </remarks>
        public string DisplayName { get; }

        /// <summary>
        /// Gets the tasks that share the normalized name.
        /// </summary>
        /// <remarks>
        /// This property exposes every task included in the group.
        /// </remarks>
        public IReadOnlyList<TaskFinding> Tasks { get; }
    }
}
