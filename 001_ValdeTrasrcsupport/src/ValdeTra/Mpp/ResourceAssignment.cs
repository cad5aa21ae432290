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
            Overallocated = new MPPBool(task?.ParentFile, false);
            TPDList = new TimephasedDataList(this);
        }

        public Task Task { get; }

        public Resource Resource { get; }

        public decimal Units { get; }

        public int ResourceID => Resource?.ID ?? -1;

        /// <summary>
        /// The highest units the resource works on the task at once.
        /// </summary>
        public decimal AssignmentPeakUnits => Units;

        public MPPDate Start => Task.Start;

        public MPPDate Finish => Task.Finish;

        /// <summary>
        /// The task's working hours times the units, for a work resource; nothing for others.
        /// </summary>
        public MPPDuration Work => new MPPDuration(Task.ParentFile,
            Resource?.Type.ResourceType == MPPResourceTypeEnum.Work ? Task.ParentFile.Calendar.WorkBetween(Task.Start.Date, Task.Finish.Date) * Units / 60 : 0,
            TimeUnitsEnum.Hours);

        /// <summary>
        /// The work at the standard rate for a work resource, the units at the rate for a material.
        /// </summary>
        internal decimal Cost
        {
            get
            {
                if (Resource == null)
                {
                    return 0;
                }
                switch (Resource.Type.ResourceType)
                {
                    case MPPResourceTypeEnum.Work: return Work.Duration * Resource.StandardRate.Cost;
                    case MPPResourceTypeEnum.Material: return Units * Resource.StandardRate.Cost;
                    default: return 0;
                }
            }
        }

        /// <summary>
        /// Set by CalculateProject when the resource works more than its maximum units during the task.
        /// </summary>
        public MPPBool Overallocated { get; }

        public TimephasedDataList TPDList { get; }
    }
}
