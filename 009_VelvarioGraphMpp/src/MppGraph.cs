/*
 * Wraps a plan file provider in two HotChocolate GraphQL schemas: one for reads built from Query
 * and one for writes built from Mutation. Each schema is compiled into its own request executor
 * when the object is constructed. Every request carries the provider through
 * SetGraphMppFileProvider and runs on the executor for its operation kind. Because the schemas are
 * kept apart, a mutation sent through ExecuteQuery finds no mutation type. Either schema can also
 * be printed as SDL text, with chosen definition kinds left out.
 */
namespace Velvario.Graph.Mpp
{
    using Velvario.Graph.Mpp.Extensions;
    using Velvario.Graph.Mpp.Models;
    using HotChocolate;
    using HotChocolate.Data.Filters;
    using HotChocolate.Data.Filters.Expressions;
    using HotChocolate.Execution;
    using HotChocolate.Language;
    using HotChocolate.Types.Pagination;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public sealed class MppGraph
    {
        /// <summary>
        /// Set once by the constructor and attached to every request. The execute methods refuse to
        /// run when it is null.
        /// </summary>
        private readonly IGraphMppFileProvider _mppFileProvider;
        /// <summary>
        /// Both schemas and both executors are assigned only by Initialize during construction, so
        /// the public methods find them already built.
        /// </summary>
        private ISchema _schemaQuery;
        private ISchema _schemaMutation;
        private IRequestExecutor _requestExecutor;
        private IRequestExecutor _requestExecutorMutation;

        public MppGraph(IGraphMppFileProvider mppFileProvider)
        {
            _mppFileProvider = mppFileProvider;
            Initialize();
        }

        private void Initialize()
        {
            // The read schema enables filtering and registers an extra string handler through a
            // filter convention extension. Paging gives 100 items when no size is asked for and
            // caps a page at 1000.
            _schemaQuery = SchemaBuilder.New()
                .AddFiltering()
                .SetPagingOptions(new PagingOptions()
                {
                    MaxPageSize = 1000,
                    DefaultPageSize = 100
                })
                .AddConvention<IFilterConvention>(new FilterConventionExtension(x =>
                        x.AddProviderExtension(new QueryableFilterProviderExtension(y =>
                                                            y.AddFieldHandler<QueryableStringInvariantContainsHandler>()))))
                .AddQueryType<Query>()
                .Create();

            _requestExecutor = _schemaQuery.MakeExecutable();

            // A GraphQL schema cannot be created without a query root, so the write schema gets a
            // placeholder query type. Only its mutation type does real work.
            _schemaMutation = SchemaBuilder.New()
                .AddQueryType<QueryEmpty>()
                .AddMutationType<Mutation>()
                .Create();
            _requestExecutorMutation = _schemaMutation.MakeExecutable();


        }

        /// <summary>
        /// Prints SDL without descriptions or comments. When ignoredKinds is non-empty, a new
        /// document is printed that omits top-level definitions of those kinds. For example,
        /// SyntaxKind.DirectiveDefinition keeps the types but drops every directive declaration.
        /// </summary>
        private static string GetSchemaAsString(ISchema schema, bool indented = false, params SyntaxKind[] ignoredKinds)
        {
            DocumentNode schemaDocument = SchemaSerializer.SerializeSchema(schema, descriptions: false, inlineComments: false);

            if (ignoredKinds is not null && ignoredKinds.Length > 0)
            {
                HashSet<SyntaxKind> ignoreSet = new(ignoredKinds);
                List<IDefinitionNode> filteredDefinitions = schemaDocument.Definitions
                    .Where(d => !ignoreSet.Contains(d.Kind))
                    .ToList();

                DocumentNode filteredDocument = new(schemaDocument.Location,
                        filteredDefinitions);
                return filteredDocument.ToString(indented);
            }

            return schemaDocument.ToString(indented);
        }

        public string GetQuerySchemaAsString(bool indented = false, params SyntaxKind[] ignoredKinds)
            => GetSchemaAsString(_schemaQuery, indented, ignoredKinds);

        public string GetMutationSchemaAsString(bool indented = false, params SyntaxKind[] ignoredKinds)
            => GetSchemaAsString(_schemaMutation, indented, ignoredKinds);

        public Task<IExecutionResult> ExecuteQueryAsync(string query)
        {
            // The guards run in this order, so a missing provider is reported before a missing
            // executor or an empty query. An empty string is rejected the same way as null.
            if (_mppFileProvider is null) throw new System.NullReferenceException(nameof(_mppFileProvider));
            if (_requestExecutor is null) throw new InvalidOperationException("Request Executor must be initialized");
            if (string.IsNullOrEmpty(query)) throw new System.ArgumentNullException(nameof(query));

            // This path sets no variables and returns the executor's task unawaited, so errors
            // surface when the caller awaits it.
            IReadOnlyQueryRequest request = QueryRequestBuilder.New()
                .SetQuery(query)
                .SetGraphMppFileProvider(_mppFileProvider)
                .Create();

            return _requestExecutor.ExecuteAsync(request);
        }

        public ExecuteQueryResult ExecuteQuery(string query, Dictionary<string, object> variables = null)
        {
            if (_mppFileProvider is null) throw new System.NullReferenceException(nameof(_mppFileProvider));
            if (_requestExecutor is null) throw new InvalidOperationException("Request Executor must be initialized");
            if (string.IsNullOrEmpty(query)) throw new System.ArgumentNullException(nameof(query));

            // A null map becomes an empty one, so the request always carries variables.
            variables = variables ?? new Dictionary<string, object>();
            IReadOnlyQueryRequest request = QueryRequestBuilder.New()
                .SetQuery(query)
                .SetGraphMppFileProvider(_mppFileProvider)
                .SetVariableValues(variables)
                .Create();

            // Runs synchronously and casts the result to QueryResult before wrapping it.
            return new ExecuteQueryResult((QueryResult)_requestExecutor.Execute(request));
        }

        /// <summary>
        /// Same steps as ExecuteQuery but on the write executor, so only Mutation fields are
        /// reachable.
        /// </summary>
        public ExecuteQueryResult ExecuteMutation(string query, Dictionary<string, object> variables = null)
        {
            if (_mppFileProvider is null) throw new System.NullReferenceException(nameof(_mppFileProvider));
            if (_requestExecutorMutation is null) throw new InvalidOperationException("Request Executor must be initialized");
            if (string.IsNullOrEmpty(query)) throw new System.ArgumentNullException(nameof(query));
            variables = variables ?? new Dictionary<string, object>();
            IReadOnlyQueryRequest request = QueryRequestBuilder.New()
                .SetQuery(query)
                .SetGraphMppFileProvider(_mppFileProvider)
                .SetVariableValues(variables)
                .Create();

            return new ExecuteQueryResult((QueryResult)_requestExecutorMutation.Execute(request));
        }
    }
}
