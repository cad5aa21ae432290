namespace ValdeTra.src.support.ProjectHealth
{
    /// <summary>
    /// Represents the resource details needed to report one project health issue.
    /// </summary>
    /// <remarks>
    /// This class keeps resource-name and row-identity details together for health
    /// rules that return assigned or overallocated resources.
    /// </remarks>
    public sealed class ResourceFinding
    {
        /// <summary>
        /// Initializes one resource finding.
        /// </summary>
        public ResourceFinding(int uniqueId, string name)
        {
            // A null or blank name is allowed here; the overallocation message filters such names
            // out before joining.
            UniqueID = uniqueId;
            Name = name;
        }

        /// <summary>
        /// Gets the unique Microsoft Project resource identifier.
        /// </summary>
        public int UniqueID { get; }

        /// <summary>
        /// Gets the resource name.
        /// </summary>
        public string Name { get; }
    }
}
