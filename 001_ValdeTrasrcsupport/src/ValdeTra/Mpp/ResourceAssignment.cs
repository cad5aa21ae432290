namespace ValdeTra.Mpp
{
    /// <summary>
    /// A resource working on a task; Units of 100 (percent) is full time.
    /// </summary>
    public partial class ResourceAssignment
    {
        public ResourceAssignment(Task task, Resource resource, decimal units)
        {
            Task = task;
            Resource = resource;
            Units = new MPPPercent(task.ParentFile, units * 100);
        }

        public Task Task { get; }

        public Resource Resource { get; }

        public MPPPercent Units { get; set; }
    }
}
