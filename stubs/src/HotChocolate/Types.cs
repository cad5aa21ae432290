// Stand-in for HotChocolate 12's field middleware attributes, paging options and resolver context
// (HotChocolate.Types, .Types.Pagination, .Resolvers, .Data); the schema built from them runs on GraphQL.NET.
using System;
using System.Collections.Generic;

namespace HotChocolate.Types
{
    /// <summary>Wraps a list field in a collection segment with skip/take arguments.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class UseOffsetPagingAttribute : Attribute
    {
        public bool IncludeTotalCount { get; set; }
        public int DefaultPageSize { get; set; }
    }

    /// <summary>Handed to filter handlers when they are created.</summary>
    public class InputParser { }
}

namespace HotChocolate.Types.Pagination
{
    public class PagingOptions
    {
        public int? MaxPageSize { get; set; }
        public int? DefaultPageSize { get; set; }
    }
}

namespace HotChocolate.Resolvers
{
    public interface IResolverContext
    {
        /// <summary>The properties set on the request.</summary>
        IDictionary<string, object> ContextData { get; }
    }
}

namespace HotChocolate.Data
{
    /// <summary>Adds a <c>where</c> argument filtering the field's list.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class UseFilteringAttribute : Attribute { }
}
