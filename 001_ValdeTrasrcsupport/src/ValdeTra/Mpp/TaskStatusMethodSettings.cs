namespace ValdeTra.Mpp
{
    /// <summary>
    /// How task status is worked out: MaxCostCustomFieldId is the task cost field (-1 for none)
    /// holding each task's highest allowed cost.
    /// </summary>
    public class TaskStatusMethodSettings
    {
        public int MaxCostCustomFieldId { get; set; } = -1;
    }
}
