// Stand-in for HotChocolate 12's request pipeline (HotChocolate.Execution, .Execution.Processing): requests
// carry the query, variables and context data; GraphQL.NET's DocumentExecuter parses, validates and executes
// them, and its result tree is turned into HotChocolate's result maps and errors.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GraphQL;
using GraphQL.Execution;
using GraphQL.Types;
using HotChocolate.Execution.Processing;

namespace HotChocolate.Execution
{
    public interface IExecutionResult { }

    public sealed class QueryResult : IExecutionResult
    {
        internal QueryResult(IReadOnlyDictionary<string, object> data, IReadOnlyList<IError> errors)
        {
            Data = data;
            Errors = errors;
        }

        public IReadOnlyDictionary<string, object> Data { get; }
        public IReadOnlyList<IError> Errors { get; }
    }

    public interface IReadOnlyQueryRequest { }

    internal sealed class QueryRequest : IReadOnlyQueryRequest
    {
        internal string Query { get; set; }
        internal Dictionary<string, object> Variables { get; set; }
        internal Dictionary<string, object> ContextData { get; set; }
    }

    public interface IQueryRequestBuilder
    {
        IQueryRequestBuilder SetQuery(string query);
        IQueryRequestBuilder SetProperty(string name, object value);
        IQueryRequestBuilder SetVariableValues(Dictionary<string, object> variableValues);
        IReadOnlyQueryRequest Create();
    }

    public sealed class QueryRequestBuilder : IQueryRequestBuilder
    {
        private readonly QueryRequest _request = new QueryRequest { ContextData = new Dictionary<string, object>() };

        public static QueryRequestBuilder New() => new QueryRequestBuilder();

        public IQueryRequestBuilder SetQuery(string query) { _request.Query = query; return this; }

        public IQueryRequestBuilder SetProperty(string name, object value) { _request.ContextData[name] = value; return this; }

        public IQueryRequestBuilder SetVariableValues(Dictionary<string, object> variableValues) { _request.Variables = variableValues; return this; }

        /// <summary>
        /// Create hands back the builder's own request object, so later Set calls on this builder
        /// still change it; HotChocolate's builder creates a separate request.
        /// </summary>
        public IReadOnlyQueryRequest Create() => _request;
    }

    public interface IRequestExecutor
    {
        Task<IExecutionResult> ExecuteAsync(IReadOnlyQueryRequest request);
        IExecutionResult Execute(IReadOnlyQueryRequest request);
    }

    internal sealed class RequestExecutor : IRequestExecutor
    {
        private static readonly DocumentExecuter Executer = new DocumentExecuter();
        private readonly Schema _schema;

        internal RequestExecutor(Schema schema) { _schema = schema; }

        public IExecutionResult Execute(IReadOnlyQueryRequest request) => ExecuteAsync(request).GetAwaiter().GetResult();

        public async Task<IExecutionResult> ExecuteAsync(IReadOnlyQueryRequest request)
        {
            var query = (QueryRequest)request;
            var result = await Executer.ExecuteAsync(new ExecutionOptions
            {
                Schema = _schema.Graph,
                Query = query.Query,
                Variables = (query.Variables ?? new Dictionary<string, object>()).ToInputs(),
                UserContext = new Dictionary<string, object>(query.ContextData),
                UnhandledExceptionDelegate = ctx =>
                {
                    // Errors the resolvers raise keep their message; any other failure is reported as unexpected.
                    ctx.ErrorMessage = ctx.OriginalException is GraphQLException ? ctx.OriginalException.Message : "Unexpected Execution Error";
                    return Task.CompletedTask;
                }
            }).ConfigureAwait(false);

            IReadOnlyDictionary<string, object> data = null;
            if (result.Executed && result.Data is ObjectExecutionNode root && root.SubFields != null)
                data = root.SubFields.ToDictionary(f => f.Name, ToResult);

            var errors = result.Errors?.Select(e => (IError)new Error
            {
                Message = e.Message,
                Code = string.IsNullOrEmpty(e.Code) ? null : e.Code,
                Path = e.Path == null ? null : new Path(e.Path),
                Locations = e.Locations?.Select(l => new Location(l.Line, l.Column)).ToList(),
                Extensions = string.IsNullOrEmpty(e.Code) ? null : new Dictionary<string, object> { ["code"] = e.Code },
                Exception = e.InnerException
            }).ToList();

            return new QueryResult(data, errors != null && errors.Count > 0 ? errors : null);
        }

        private static object ToResult(ExecutionNode node)
        {
            switch (node)
            {
                case ObjectExecutionNode obj:
                    if (obj.SubFields == null) return null;
                    var map = new ResultMap();
                    map.AddRange(obj.SubFields.Select(f => new ResultValue(f.Name, ToResult(f))));
                    return map;
                case ArrayExecutionNode list:
                    if (list.Items == null) return null;
                    if (IsObjectList(list.GraphType))
                    {
                        var maps = new ResultMapList();
                        maps.AddRange(list.Items.Select(i => (IResultMap)ToResult(i)));
                        return maps;
                    }
                    return list.Items.Select(ToResult).ToList();
                default:
                    return node.ToValue();
            }
        }

        private static bool IsObjectList(IGraphType type)
        {
            if (type is NonNullGraphType nonNull) type = nonNull.ResolvedType;
            type = (type as ListGraphType)?.ResolvedType;
            if (type is NonNullGraphType item) type = item.ResolvedType;
            return type is IObjectGraphType;
        }
    }
}

namespace HotChocolate.Execution.Processing
{
    public readonly struct ResultValue
    {
        public ResultValue(string name, object value)
        {
            Name = name;
            Value = value;
            IsInitialized = true;
        }

        public string Name { get; }
        public object Value { get; }
        public bool IsInitialized { get; }
    }

    public interface IResultMap : IReadOnlyList<ResultValue> { }

    public sealed class ResultMap : List<ResultValue>, IResultMap { }

    public sealed class ResultMapList : List<IResultMap> { }
}
