/*
 * Mutation input pairing one task's unique id with a list of resource names.
 */
using System.Collections.Generic;

namespace Velvario.Graph.Mpp.Models.Mutation
{
    public class AssignTaskResourcesInput
    {
        public int TaskUniqueId { get; set; }
        public IReadOnlyList<string> ResourceNames { get; set; }
    }
}
