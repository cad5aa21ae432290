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

        public decimal Units { get; }
    }
}
