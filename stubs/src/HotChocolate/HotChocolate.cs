// Stand-in for HotChocolate 12 (ChilliCream GraphQL server; no build for net48 is served): the type-system
// attributes, errors and the schema builder the code calls. The schema is built by reflection from the
// attributed classes and handed to GraphQL.NET (GraphQL / GraphQL-Parser packages) for parsing and execution.
using System;
using System.Collections.Generic;
using System.Linq;
using HotChocolate.Data.Filters;
using HotChocolate.Execution;
using HotChocolate.Language;
using HotChocolate.Types.Pagination;

namespace HotChocolate
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class GraphQLDescriptionAttribute : Attribute
    {
        public GraphQLDescriptionAttribute(string description) { Description = description; }
        public string Description { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class GraphQLNonNullTypeAttribute : Attribute { }

    /// <summary>
    /// This stub carries only a message. HotChocolate's GraphQLException can also be built from
    /// IError values and exposes them through its Errors property.
    /// </summary>
    public class GraphQLException : Exception
    {
        public GraphQLException(string message) : base(message) { }
    }

    public readonly struct Location
    {
        public Location(int line, int column) { Line = line; Column = column; }
        public int Line { get; }
        public int Column { get; }
    }

    /// <summary>Path of a result field, printed like /tasks/items[0]/name.</summary>
    public sealed class Path
    {
        private readonly IReadOnlyList<object> _segments;
        internal Path(IEnumerable<object> segments) { _segments = segments.ToList(); }
        public override string ToString() => string.Concat(_segments.Select(s => s is int i ? $"[{i}]" : "/" + s));
    }

    public interface IError
    {
        string Message { get; }
        string Code { get; }
        Path Path { get; }
        IReadOnlyList<Location> Locations { get; }
        IReadOnlyDictionary<string, object> Extensions { get; }
        Exception Exception { get; }
    }

    internal sealed class Error : IError
    {
        public string Message { get; set; }
        public string Code { get; set; }
        public Path Path { get; set; }
        public IReadOnlyList<Location> Locations { get; set; }
        public IReadOnlyDictionary<string, object> Extensions { get; set; }
        public Exception Exception { get; set; }
    }

    /// <summary>
    /// This interface has no members in the stub. HotChocolate's ISchema exposes the query,
    /// mutation and other schema types.
    /// </summary>
    public interface ISchema { }

    internal sealed class Schema : ISchema
    {
        internal Schema(GraphQL.Types.ISchema graph) { Graph = graph; }

        internal GraphQL.Types.ISchema Graph { get; }
    }

    public interface IConvention { }

    public sealed class SchemaBuilder
    {
        private Type _queryType;
        private Type _mutationType;
        internal bool Filtering { get; private set; }
        internal PagingOptions Paging { get; private set; } = new PagingOptions();
        internal List<Type> FilterHandlers { get; } = new List<Type>();

        public static SchemaBuilder New() => new SchemaBuilder();

        public SchemaBuilder AddFiltering() { Filtering = true; return this; }

        public SchemaBuilder SetPagingOptions(PagingOptions options) { Paging = options; return this; }

        /// <summary>
        /// The TConvention type argument is ignored, and only field handlers from a
        /// FilterConventionExtension are taken. Other conventions have no effect here, unlike
        /// HotChocolate, which registers the convention with the schema.
        /// </summary>
        public SchemaBuilder AddConvention<TConvention>(IConvention convention) where TConvention : IConvention
        {
            if (convention is FilterConventionExtension filter)
                FilterHandlers.AddRange(filter.GetFieldHandlers());
            return this;
        }

        public SchemaBuilder AddQueryType<T>() { _queryType = typeof(T); return this; }

        public SchemaBuilder AddMutationType<T>() { _mutationType = typeof(T); return this; }

        public ISchema Create() => new Schema(new Types.GraphTypeFactory(this).Build(_queryType, _mutationType));
    }

    public static class SchemaExtensions
    {
        public static IRequestExecutor MakeExecutable(this ISchema schema) => new RequestExecutor((Schema)schema);
    }

    public static class SchemaSerializer
    {
        public static DocumentNode SerializeSchema(ISchema schema, bool descriptions = true, bool inlineComments = true)
        {
            var document = GraphQL.SchemaExtensions.ToAST(((Schema)schema).Graph);
            return new DocumentNode(new Language.Location(),
                document.Definitions.Select(d => (IDefinitionNode)new DefinitionNode(d, descriptions)).ToList());
        }
    }
}
