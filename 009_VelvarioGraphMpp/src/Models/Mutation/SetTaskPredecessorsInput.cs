/*
 * Mutation input naming a task and its predecessors, all by unique id.
 */
using System.Collections.Generic;

namespace Velvario.Graph.Mpp.Models.Mutation
{
    public class SetTaskPredecessorsInput
    {
        public int TaskUniqueId { get; set; }
        public IReadOnlyList<int> PredecessorUniqueIds { get; set; }
    }
}
