/*
 * Extends the base name and outline-level input with a reference task's unique id.
 */
namespace Velvario.Graph.Mpp.Models.Mutation
{
    public class AddMutationTaskInput : MutationTaskBase
    {
        public int AfterTaskUniqueId { get; set; }
    }
}
