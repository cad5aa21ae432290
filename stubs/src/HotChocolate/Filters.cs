// Stand-in for HotChocolate.Data 12 filtering (HotChocolate.Data.Filters, .Filters.Expressions): the filter
// convention with its provider extensions and string operation handlers, and the translation of a `where`
// argument into a LINQ expression applied to the field's IQueryable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using HotChocolate.Data.Filters.Expressions;
using HotChocolate.Language;
using HotChocolate.Types;

namespace HotChocolate.Data.Filters
{
    public static class DefaultFilterOperations
    {
        public new const int Equals = 0;
        public const int NotEquals = 1;
        public const int Contains = 2;
        public const int NotContains = 3;
        public const int In = 4;
        public const int NotIn = 5;
        public const int StartsWith = 6;
        public const int NotStartsWith = 7;
        public const int EndsWith = 8;
        public const int NotEndsWith = 9;
        public const int GreaterThan = 13;
        public const int NotGreaterThan = 14;
        public const int GreaterThanOrEquals = 15;
        public const int NotGreaterThanOrEquals = 16;
        public const int LowerThan = 17;
        public const int NotLowerThan = 18;
        public const int LowerThanOrEquals = 19;
        public const int NotLowerThanOrEquals = 20;
    }

    public interface IFilterConvention : IConvention { }

    public interface IFilterConventionDescriptor
    {
        IFilterConventionDescriptor AddProviderExtension(QueryableFilterProviderExtension extension);
    }

    public class FilterConventionExtension : IConvention, IFilterConventionDescriptor
    {
        private readonly List<QueryableFilterProviderExtension> _providers = new List<QueryableFilterProviderExtension>();

        public FilterConventionExtension(Action<IFilterConventionDescriptor> configure) { configure(this); }

        IFilterConventionDescriptor IFilterConventionDescriptor.AddProviderExtension(QueryableFilterProviderExtension extension)
        {
            _providers.Add(extension);
            return this;
        }

        internal IEnumerable<Type> GetFieldHandlers() => _providers.SelectMany(p => p.Handlers);
    }

    /// <summary>The operation field of the filter input being handled.</summary>
    public interface IFilterOperationField { }
}

namespace HotChocolate.Data.Filters.Expressions
{
    public interface IFilterProviderDescriptor<TContext>
    {
        IFilterProviderDescriptor<TContext> AddFieldHandler<THandler>();
    }

    public class QueryableFilterProviderExtension : IFilterProviderDescriptor<QueryableFilterContext>
    {
        internal List<Type> Handlers { get; } = new List<Type>();

        public QueryableFilterProviderExtension(Action<IFilterProviderDescriptor<QueryableFilterContext>> configure) { configure(this); }

        IFilterProviderDescriptor<QueryableFilterContext> IFilterProviderDescriptor<QueryableFilterContext>.AddFieldHandler<THandler>()
        {
            Handlers.Add(typeof(THandler));
            return this;
        }
    }

    public class QueryableFilterContext
    {
        private readonly Stack<Expression> _instances = new Stack<Expression>();

        internal QueryableFilterContext(Expression instance) { _instances.Push(instance); }

        /// <summary>The expression of the value the current operation applies to.</summary>
        public Expression GetInstance() => _instances.Peek();

        internal void Push(Expression instance) => _instances.Push(instance);

        internal void Pop() => _instances.Pop();
    }

    /// <summary>A handler that replaces the built-in translation of one operation on string fields.</summary>
    public abstract class QueryableStringOperationHandler
    {
        protected QueryableStringOperationHandler(InputParser inputParser) { }

        protected abstract int Operation { get; }

        internal int OperationId => Operation;

        public abstract Expression HandleOperation(QueryableFilterContext context, IFilterOperationField field, IValueNode value, object parsedValue);
    }

    /// <summary>Turns a parsed <c>where</c> argument into a predicate and applies it with Queryable.Where.</summary>
    internal sealed class QueryableFilter
    {
        internal static readonly Dictionary<string, int> Operations = new Dictionary<string, int>
        {
            ["eq"] = DefaultFilterOperations.Equals, ["neq"] = DefaultFilterOperations.NotEquals,
            ["contains"] = DefaultFilterOperations.Contains, ["ncontains"] = DefaultFilterOperations.NotContains,
            ["in"] = DefaultFilterOperations.In, ["nin"] = DefaultFilterOperations.NotIn,
            ["startsWith"] = DefaultFilterOperations.StartsWith, ["nstartsWith"] = DefaultFilterOperations.NotStartsWith,
            ["endsWith"] = DefaultFilterOperations.EndsWith, ["nendsWith"] = DefaultFilterOperations.NotEndsWith,
            ["gt"] = DefaultFilterOperations.GreaterThan, ["ngt"] = DefaultFilterOperations.NotGreaterThan,
            ["gte"] = DefaultFilterOperations.GreaterThanOrEquals, ["ngte"] = DefaultFilterOperations.NotGreaterThanOrEquals,
            ["lt"] = DefaultFilterOperations.LowerThan, ["nlt"] = DefaultFilterOperations.NotLowerThan,
            ["lte"] = DefaultFilterOperations.LowerThanOrEquals, ["nlte"] = DefaultFilterOperations.NotLowerThanOrEquals,
        };

        private readonly List<QueryableStringOperationHandler> _handlers;

        internal QueryableFilter(IEnumerable<Type> handlerTypes)
        {
            _handlers = handlerTypes.Select(t => (QueryableStringOperationHandler)Activator.CreateInstance(t, new InputParser())).ToList();
        }

        internal IQueryable Apply(object source, Type elementType, IDictionary<string, object> where)
        {
            var queryable = source as IQueryable ?? ((IEnumerable)source).AsQueryable();
            var parameter = Expression.Parameter(elementType, "x");
            var body = Object(new QueryableFilterContext(parameter), elementType, where);
            var predicate = Expression.Lambda(typeof(Func<,>).MakeGenericType(elementType, typeof(bool)), body, parameter);
            return queryable.Provider.CreateQuery(Expression.Call(typeof(Queryable), nameof(Queryable.Where),
                new[] { elementType }, queryable.Expression, Expression.Quote(predicate)));
        }

        private Expression Object(QueryableFilterContext context, Type type, IDictionary<string, object> filter)
        {
            var instance = context.GetInstance();
            var parts = new List<Expression>();
            foreach (var entry in filter.Where(e => e.Value != null))
            {
                if (entry.Key == "and" || entry.Key == "or")
                {
                    parts.Add(Combine(((IEnumerable)entry.Value).Cast<IDictionary<string, object>>()
                        .Select(f => Object(context, type, f)), entry.Key == "and"));
                    continue;
                }
                var property = GraphTypeFactory.FilterProperties(type).First(p => GraphTypeFactory.FieldName(p.Name) == entry.Key);
                context.Push(Expression.Property(instance, property));
                parts.Add(Field(context, property.PropertyType, (IDictionary<string, object>)entry.Value));
                context.Pop();
            }
            return Combine(parts, true);
        }

        private Expression Field(QueryableFilterContext context, Type type, IDictionary<string, object> operations)
        {
            var member = context.GetInstance();
            var element = GraphTypeFactory.ListElement(type);
            if (element == null && GraphTypeFactory.IsObject(type))
                return Expression.AndAlso(NotNull(member), Object(context, type, operations));

            var parts = new List<Expression>();
            foreach (var entry in operations.Where(e => e.Value != null || e.Key == "eq" || e.Key == "neq"))
            {
                if (entry.Key == "and" || entry.Key == "or")
                    parts.Add(Combine(((IEnumerable)entry.Value).Cast<IDictionary<string, object>>()
                        .Select(f => Field(context, type, f)), entry.Key == "and"));
                else if (element != null)
                    parts.Add(Expression.AndAlso(NotNull(member), ListOperation(context, member, element, entry.Key, entry.Value)));
                else
                    parts.Add(Operation(context, type, entry.Key, entry.Value));
            }
            return Combine(parts, true);
        }

        private Expression ListOperation(QueryableFilterContext context, Expression member, Type element, string operation, object value)
        {
            if (operation == "any")
            {
                var any = Expression.Call(typeof(Enumerable), nameof(Enumerable.Any), new[] { element }, member);
                return (bool)value ? (Expression)any : Expression.Not(any);
            }
            var parameter = Expression.Parameter(element, "i");
            context.Push(parameter);
            var predicate = Expression.Lambda(Field(context, element, (IDictionary<string, object>)value), parameter);
            context.Pop();
            var method = operation == "all" ? nameof(Enumerable.All) : nameof(Enumerable.Any);
            Expression call = Expression.Call(typeof(Enumerable), method, new[] { element }, member, predicate);
            return operation == "none" ? Expression.Not(call) : call;
        }

        private Expression Operation(QueryableFilterContext context, Type type, string name, object value)
        {
            var operation = Operations[name];
            var handler = type == typeof(string) ? _handlers.FirstOrDefault(h => h.OperationId == operation) : null;
            // A string handler is called with null for the operation field and the value node, and
            // gets only the parsed value, where HotChocolate passes the field and the argument's
            // syntax node as well.
            if (handler != null)
                return handler.HandleOperation(context, null, null, value);

            var member = context.GetInstance();
            switch (operation)
            {
                case DefaultFilterOperations.Equals: return Expression.Equal(member, Constant(value, type));
                case DefaultFilterOperations.NotEquals: return Expression.NotEqual(member, Constant(value, type));
                case DefaultFilterOperations.In:
                case DefaultFilterOperations.NotIn:
                    var list = Array.CreateInstance(type, ((IList)value).Count);
                    for (var i = 0; i < list.Length; i++) list.SetValue(Convert(((IList)value)[i], type), i);
                    Expression contains = Expression.Call(typeof(Enumerable), nameof(Enumerable.Contains), new[] { type }, Expression.Constant(list), member);
                    return operation == DefaultFilterOperations.In ? contains : Expression.Not(contains);
                case DefaultFilterOperations.Contains:
                case DefaultFilterOperations.StartsWith:
                case DefaultFilterOperations.EndsWith:
                    return StringCall(member, name, value);
                case DefaultFilterOperations.NotContains:
                case DefaultFilterOperations.NotStartsWith:
                case DefaultFilterOperations.NotEndsWith:
                    return Expression.Not(StringCall(member, name.Substring(1), value));
                case DefaultFilterOperations.GreaterThan: return Expression.GreaterThan(member, Constant(value, type));
                case DefaultFilterOperations.NotGreaterThan: return Expression.Not(Expression.GreaterThan(member, Constant(value, type)));
                case DefaultFilterOperations.GreaterThanOrEquals: return Expression.GreaterThanOrEqual(member, Constant(value, type));
                case DefaultFilterOperations.NotGreaterThanOrEquals: return Expression.Not(Expression.GreaterThanOrEqual(member, Constant(value, type)));
                case DefaultFilterOperations.LowerThan: return Expression.LessThan(member, Constant(value, type));
                case DefaultFilterOperations.NotLowerThan: return Expression.Not(Expression.LessThan(member, Constant(value, type)));
                case DefaultFilterOperations.LowerThanOrEquals: return Expression.LessThanOrEqual(member, Constant(value, type));
                default: return Expression.Not(Expression.LessThanOrEqual(member, Constant(value, type)));
            }
        }

        private static Expression StringCall(Expression member, string method, object value) =>
            Expression.AndAlso(NotNull(member), Expression.Call(member,
                typeof(string).GetMethod(char.ToUpperInvariant(method[0]) + method.Substring(1), new[] { typeof(string) }),
                Expression.Constant(value, typeof(string))));

        private static Expression NotNull(Expression member) =>
            member.Type.IsValueType && Nullable.GetUnderlyingType(member.Type) == null
                ? (Expression)Expression.Constant(true)
                : Expression.NotEqual(member, Expression.Constant(null, member.Type));

        private static Expression Constant(object value, Type type) => Expression.Constant(Convert(value, type), type);

        private static object Convert(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            return value == null || target.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static Expression Combine(IEnumerable<Expression> parts, bool and)
        {
            Expression result = null;
            foreach (var part in parts)
                result = result == null ? part : and ? Expression.AndAlso(result, part) : Expression.OrElse(result, part);
            return result ?? Expression.Constant(and);
        }
    }
}
