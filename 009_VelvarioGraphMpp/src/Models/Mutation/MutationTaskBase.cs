/*
 * Shared task mutation fields; OutlineLevel starts at 1 unless it is set.
 */
using HotChocolate;

namespace Velvario.Graph.Mpp.Models.Mutation
{
    public class MutationTaskBase
    {
        public string Name { get; set; }
        public int? OutlineLevel { get; set; } = 1;
    }
}
