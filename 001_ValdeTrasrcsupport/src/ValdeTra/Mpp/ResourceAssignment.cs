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
            Units = new MPPPercent(task?.ParentFile, units * 100);
            Overallocated = new MPPBool(task?.ParentFile, false);
            TPDList = new TimephasedDataList(this);
        }

        public Task Task { get; }

        public Resource Resource { get; private set; }

        /// <summary>
        /// The resource of the assignment, when another takes over its work.
        /// </summary>
        public Resource m_ParentResource { get => Resource; set => Resource = value; }

        public string ResourceName => Resource?.Name ?? string.Empty;

        public int ResourceUniqueID { get => resourceUniqueId ?? Resource?.UniqueID ?? -1; set => resourceUniqueId = value; }

        private int? resourceUniqueId;

        /// <summary>
        /// A manually scheduled task with no dates yet.
        /// </summary>
        public bool IsUnscheduled => Task.Start == null || Task.Start.Date == System.DateTime.MinValue;

        public MPPPercent Units { get; set; }

        public int ResourceID { get => resourceId ?? Resource?.ID ?? -1; set => resourceId = value; }

        private int? resourceId;

        /// <summary>
        /// The highest units the resource works on the task at once.
        /// </summary>
        public decimal AssignmentPeakUnits { get => peakUnits ?? Units.Percent / 100; set => peakUnits = value; }

        private decimal? peakUnits;

        /// <summary>
        /// The task's dates unless a load sets the assignment's own.
        /// </summary>
        public MPPDate Start { get => start ?? Task.Start; set => start = value; }

        private MPPDate start;

        public MPPDate Finish { get => finish ?? Task.Finish; set => finish = value; }

        private MPPDate finish;

        /// <summary>
        /// The task's working hours times the units, for a work resource; nothing for others.
        /// </summary>
        public MPPDuration Work { get => work ?? new MPPDuration(Task.ParentFile,
            Resource?.Type.ResourceType == MPPResourceTypeEnum.Work ? Task.ParentFile.Calendar.WorkBetween(Task.Start.Date, Task.Finish.Date) * Units.Percent / 100 / 60 : 0,
            TimeUnitsEnum.Hours); set => work = value; }

        private MPPDuration work;

        /// <summary>
        /// The work at the standard rate for a work resource, the units at the rate for a material.
        /// </summary>
        public MPPCost Cost { get => cost ?? new MPPCost(Task.ParentFile, CostAmount); set => cost = value; }

        private MPPCost cost;

        private decimal CostAmount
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
                    case MPPResourceTypeEnum.Material: return Units.Percent / 100 * Resource.StandardRate.Cost;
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
