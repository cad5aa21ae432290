/*
 * Holds a task status method together with a max cost field ID and a status table ID.
 */
namespace ValdeTra.src.support.TaskStatusMethod
{ 
    public class TaskStatusMethodModel
    {
        public ProjectTaskStatusMethod TaskStatusMethodType { get; set; }
        public int MaxCostFieldId { get; set; }
        public int StatusTableId { get; set; }
    }
}
