/*
 * Stores a file provider on a query request under the key "IGraphMppFileProvider", the key
 * ResolverContextExtensions reads back from ContextData. Only the builder is null-checked, and the
 * builder is returned for chaining.
 */
using System;
using HotChocolate.Execution;

namespace Velvario.Graph.Mpp.Extensions
{
    public static class QueryRequestBuilderExtensions
    {
        public static IQueryRequestBuilder SetGraphMppFileProvider(this IQueryRequestBuilder queryRequestBuilder, IGraphMppFileProvider graphMppFileProvider)
        {
            if (queryRequestBuilder == null)
                throw new ArgumentNullException(nameof(queryRequestBuilder));

            queryRequestBuilder.SetProperty("IGraphMppFileProvider", graphMppFileProvider);

            return queryRequestBuilder;
        }
    }
}
