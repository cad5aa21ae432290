namespace ValdeTra.Mpp
{
    /// <summary>
    /// How task status is worked out: MaxCostCustomFieldId is the task cost field (-1 for none)
    /// holding each task's highest allowed cost.
    /// </summary>
    public class TaskStatusMethodSettings
    {
        public int MaxCostCustomFieldId { get; set; } = -1;

        public src.support.TaskStatusMethod.ProjectTaskStatusMethod Method { get; set; }

        /// <summary>
        /// The ID of the table the task status view shows.
        /// </summary>
        public int StatusTableId { get; set; } = -1;

        public void SetTaskStatusMethod(src.support.TaskStatusMethod.TaskStatusMethodModel model)
        {
            Method = model.TaskStatusMethodType;
            MaxCostCustomFieldId = model.MaxCostFieldId;
            StatusTableId = model.StatusTableId;
        }
    }
}
