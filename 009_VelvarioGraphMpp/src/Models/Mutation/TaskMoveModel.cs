/*
 * Names a task by unique id, plus optional after and before task ids.
 */
namespace Velvario.Graph.Mpp.Models.Mutation
{
    public class TaskMoveModel
    {
        public int TaskUniqueId { get; set; }
        public int? AfterTaskUniqueId { get; set; }
        public int? BeforeTaskUniqueId { get; set; }
    }
}
