/*
 * Reads the provider stored under "IGraphMppFileProvider" in the resolver's ContextData and asks
 * it for the project file. The `as` cast turns an entry of another type into null.
 */
using ValdeTra.Mpp;
using HotChocolate.Resolvers;

namespace Velvario.Graph.Mpp.Extensions
{
    public static class ResolverContextExtensions
    {
        public static IGraphMppFileProvider GetGraphMppFileProvider(this IResolverContext resolverContext) => resolverContext.ContextData["IGraphMppFileProvider"] as IGraphMppFileProvider;

        public static MPPFile GetMppFile(this IResolverContext resolverContext)
        {
            IGraphMppFileProvider provider = resolverContext.GetGraphMppFileProvider();
            return provider.GetMppFile();
        }
    }
}
