/*
 * Update input that adds the target task's unique id to the schedule fields.
 */
namespace Velvario.Graph.Mpp.Models.Mutation
{
    public class UpdateMutationTaskUpdateModel : MutationTaskUpdateModel
    {
        public int TaskUniqueId { get; set; }
    }
}
