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
    }
}
