namespace ValdeTra.Mpp
{
    /// <summary>
    /// A resource working on a task; Units of 1 is full time.
    /// </summary>
    public class ResourceAssignment
    {
        public ResourceAssignment(Task task, Resource resource, decimal units)
        {
            Task = task;
            Resource = resource;
            Units = units;
        }

        public Task Task { get; }

        public Resource Resource { get; }

        /// <summary>
        /// The ID of the resource, -1 for an unassigned task.
        /// </summary>
        public int ResourceID => Resource?.ID ?? -1;

        public decimal Units { get; }
    }
}
