namespace ValdeTra.Mpp
{
    /// <summary>
    /// A task's schedule status at the project's status date, set by CalculateProject.
    /// </summary>
    public class MPPStatus
    {
        public MPPStatus(MPPStatusTypeEnum statusType)
        {
            StatusType = statusType;
        }

        public MPPStatusTypeEnum StatusType { get; }

        /// <summary>
        /// Over budget when the task costs more than its baseline cost.
        /// </summary>
        public MPPBudgetStatusTypeEnum BudgetStatusType { get; set; }

        public override string ToString()
        {
            switch (StatusType)
            {
                case MPPStatusTypeEnum.Complete: return "Complete";
                case MPPStatusTypeEnum.Late: return "Late";
                case MPPStatusTypeEnum.Future: return "Future Task";
                default: return "On Schedule";
            }
        }
    }
}
