/*
 * Wraps a predecessor relation as the related task's ID, not its unique ID. TaskModel.FromMpp
 * builds one for each entry in a task's predecessor list.
 */
using ValdeTra.Mpp;
using HotChocolate;

namespace Velvario.Graph.Mpp.Models
{
    public sealed class TaskPredecessorModel
    {
        [GraphQLDescription("Id of the predecessor.")]
        public int Id { get; set; }

        public static TaskPredecessorModel FromMpp(MPPRelation mppRelation)
        {
            return new TaskPredecessorModel()
            {
                Id = mppRelation.RelTask.ID,
            };
        }
    }
}
