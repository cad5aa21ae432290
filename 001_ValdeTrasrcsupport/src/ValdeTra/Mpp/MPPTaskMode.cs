namespace ValdeTra.Mpp
{
    /// <summary>
    /// How a task is scheduled; the schedule places every task automatically.
    /// </summary>
    public class MPPTaskMode
    {
        public MPPTaskModeEnum TaskMode { get; set; } = MPPTaskModeEnum.AutoSchedule;
    }
}
