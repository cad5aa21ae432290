// Stand-in for HotChocolate 12's type inference: builds the GraphQL.NET schema from the attributed CLR
// classes by reflection, with HotChocolate's naming (GetX -> x, camelCase fields, XInput inputs,
// UPPER_CASE enum values, XFilterInput filters, XCollectionSegment pages) and its DateTime/TimeSpan scalars.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Xml;
using GraphQL;
using GraphQL.Resolvers;
using GraphQL.Types;
using GraphQLParser.AST;
using HotChocolate.Data;
using HotChocolate.Data.Filters.Expressions;
using HotChocolate.Resolvers;

namespace HotChocolate.Types
{
    internal sealed class GraphTypeFactory
    {
        private sealed class Segment
        {
            public List<object> Items;
            public bool HasNextPage;
            public bool HasPreviousPage;
            public int TotalCount;
        }

        private readonly SchemaBuilder _builder;
        private readonly QueryableFilter _filter;
        private readonly Dictionary<string, IGraphType> _types = new Dictionary<string, IGraphType>();

        internal GraphTypeFactory(SchemaBuilder builder)
        {
            _builder = builder;
            _filter = new QueryableFilter(builder.FilterHandlers);
        }

        internal GraphQL.Types.ISchema Build(Type queryType, Type mutationType)
        {
            var schema = new GraphQL.Types.Schema { Query = ObjectType(queryType, "Query", Activator.CreateInstance(queryType)) };
            if (mutationType != null)
                schema.Mutation = ObjectType(mutationType, "Mutation", Activator.CreateInstance(mutationType));
            schema.Initialize();
            return schema;
        }

        internal static string FieldName(string name) => char.ToLowerInvariant(name[0]) + name.Substring(1);

        internal static Type ListElement(Type type)
        {
            if (type == typeof(string)) return null;
            if (type.IsArray) return type.GetElementType();
            var enumerable = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? type : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable?.GetGenericArguments()[0];
        }

        internal static bool IsObject(Type type) => type.IsClass && type != typeof(string);

        internal static IEnumerable<PropertyInfo> FilterProperties(Type type) =>
            type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0);

        private T Cached<T>(string name, Func<T> create) where T : IGraphType
        {
            if (!_types.TryGetValue(name, out var type))
                _types[name] = type = create();
            return (T)type;
        }

        private static string Description(ICustomAttributeProvider member) =>
            member.GetCustomAttributes(typeof(GraphQLDescriptionAttribute), false).Cast<GraphQLDescriptionAttribute>().FirstOrDefault()?.Description;

        private static FieldType Field(string name, IGraphType type, Func<IResolveFieldContext, object> resolve, string description = null) =>
            new FieldType { Name = name, ResolvedType = type, Description = description, Resolver = new FuncFieldResolver<object>(resolve) };

        private IObjectGraphType ObjectType(Type type, string name = null, object root = null)
        {
            name = name ?? type.Name;
            if (_types.TryGetValue(name, out var known)) return (IObjectGraphType)known;
            var graph = new ObjectGraphType { Name = name, Description = Description(type) };
            _types[name] = graph;
            foreach (var property in FilterProperties(type))
                graph.AddField(Field(FieldName(property.Name), OutputType(property.PropertyType), ctx => property.GetValue(ctx.Source), Description(property)));
            foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                         .Where(m => !m.IsSpecialName && m.DeclaringType != typeof(object) && m.ReturnType != typeof(void)))
                graph.AddField(MethodField(method, root));
            return graph;
        }

        private FieldType MethodField(MethodInfo method, object root)
        {
            // Only a leading Get is stripped here, so GetTasksAsync becomes tasksAsync;
            // HotChocolate's naming also drops an Async suffix and would name it tasks.
            var name = method.Name.StartsWith("Get") && method.Name.Length > 3 && char.IsUpper(method.Name[3]) ? method.Name.Substring(3) : method.Name;
            name = FieldName(name);
            var parameters = method.GetParameters();
            var arguments = new QueryArguments();
            foreach (var parameter in parameters.Where(p => p.ParameterType != typeof(IResolverContext)))
                arguments.Add(new QueryArgument(InputType(parameter.ParameterType, parameter.IsDefined(typeof(GraphQLNonNullTypeAttribute), false)))
                {
                    Name = parameter.Name,
                    Description = Description(parameter)
                });

            var element = ListElement(method.ReturnType);
            var filtering = _builder.Filtering && method.IsDefined(typeof(UseFilteringAttribute), false);
            var paging = method.GetCustomAttribute<UseOffsetPagingAttribute>();
            if (filtering)
                arguments.Add(new QueryArgument(FilterType(element)) { Name = "where" });
            if (paging != null)
            {
                arguments.Add(new QueryArgument(Cached("Int", () => new IntGraphType())) { Name = "skip" });
                arguments.Add(new QueryArgument(Cached("Int", () => new IntGraphType())) { Name = "take" });
            }

            var field = Field(name, paging != null ? SegmentType(name, element, paging.IncludeTotalCount) : OutputType(method.ReturnType), ctx =>
            {
                var values = parameters.Select(p => p.ParameterType == typeof(IResolverContext)
                    ? new ResolverContext(ctx.UserContext)
                    : InputValue(Argument(ctx, p.Name), p.ParameterType)).ToArray();
                object result;
                try
                {
                    // The method is invoked synchronously and its return value is used as it is. A
                    // Task is therefore never awaited here, unlike HotChocolate, which awaits
                    // async resolvers and resolves the field to the task's result.
                    result = method.Invoke(root ?? ctx.Source, values);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
                if (filtering && result != null && Argument(ctx, "where") is IDictionary<string, object> where)
                    result = _filter.Apply(result, element, where);
                return paging != null && result != null ? Page(result, paging, (int?)Argument(ctx, "skip"), (int?)Argument(ctx, "take")) : result;
            }, Description(method));
            field.Arguments = arguments;
            return field;
        }

        private static object Argument(IResolveFieldContext context, string name) =>
            context.Arguments != null && context.Arguments.TryGetValue(name, out var value) ? value.Value : null;

        private object Page(object result, UseOffsetPagingAttribute paging, int? skip, int? take)
        {
            var size = take ?? (paging.DefaultPageSize > 0 ? paging.DefaultPageSize : _builder.Paging.DefaultPageSize ?? 10);
            if (size > (_builder.Paging.MaxPageSize ?? 50))
                throw new GraphQLException("The maximum allowed items per page were exceeded.");
            // The whole result is listed in memory before Skip and Take. HotChocolate's offset
            // paging applies skip and take to an IQueryable, so that query fetches only the page.
            var all = ((IEnumerable)result).Cast<object>().ToList();
            var from = Math.Max(skip ?? 0, 0);
            return new Segment
            {
                Items = all.Skip(from).Take(size).ToList(),
                HasNextPage = from + size < all.Count,
                HasPreviousPage = from > 0,
                TotalCount = all.Count
            };
        }

        private IGraphType SegmentType(string fieldName, Type element, bool totalCount)
        {
            var info = Cached("CollectionSegmentInfo", () =>
            {
                var graph = new ObjectGraphType { Name = "CollectionSegmentInfo" };
                graph.AddField(Field("hasNextPage", new NonNullGraphType(Named(typeof(bool), false)), ctx => ((Segment)ctx.Source).HasNextPage));
                graph.AddField(Field("hasPreviousPage", new NonNullGraphType(Named(typeof(bool), false)), ctx => ((Segment)ctx.Source).HasPreviousPage));
                return graph;
            });
            return Cached(char.ToUpperInvariant(fieldName[0]) + fieldName.Substring(1) + "CollectionSegment", () =>
            {
                var graph = new ObjectGraphType { Name = char.ToUpperInvariant(fieldName[0]) + fieldName.Substring(1) + "CollectionSegment" };
                graph.AddField(Field("items", new ListGraphType(OutputType(element)), ctx => ((Segment)ctx.Source).Items));
                graph.AddField(Field("pageInfo", new NonNullGraphType(info), ctx => ctx.Source));
                if (totalCount)
                    graph.AddField(Field("totalCount", new NonNullGraphType(Named(typeof(int), false)), ctx => ((Segment)ctx.Source).TotalCount));
                return graph;
            });
        }

        private IGraphType OutputType(Type type) => TypeReference(type, false, false);

        private IGraphType InputType(Type type, bool nonNull) => TypeReference(type, true, nonNull);

        private IGraphType TypeReference(Type type, bool input, bool nonNull)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null) return Named(underlying, input);
            var element = ListElement(type);
            var graph = element != null ? new ListGraphType(TypeReference(element, input, false)) : Named(type, input);
            return type.IsValueType || nonNull ? new NonNullGraphType(graph) : graph;
        }

        private IGraphType Named(Type type, bool input)
        {
            if (type == typeof(string)) return Cached("String", () => new StringGraphType());
            if (type == typeof(bool)) return Cached("Boolean", () => new BooleanGraphType());
            if (type == typeof(int)) return Cached("Int", () => new IntGraphType());
            if (type == typeof(double)) return Cached("Float", () => new FloatGraphType());
            if (type == typeof(decimal)) return Cached("Decimal", () => new DecimalGraphType());
            if (type == typeof(DateTime)) return Cached("DateTime", () => new DateTimeType());
            if (type == typeof(TimeSpan)) return Cached("TimeSpan", () => new TimeSpanType());
            if (type.IsEnum)
                return Cached(type.Name, () =>
                {
                    var graph = new EnumerationGraphType { Name = type.Name };
                    foreach (var value in Enum.GetValues(type))
                        graph.Add(Regex.Replace(value.ToString(), "(?<=[a-z0-9])(?=[A-Z])", "_").ToUpperInvariant(), value);
                    return graph;
                });
            // Only string, bool, int, double, decimal, DateTime, TimeSpan and enums become scalars
            // in this stub. Any other type, such as long or Guid, falls through to an object or
            // input type built from its properties. HotChocolate maps those types to its Long and
            // UUID scalars instead.
            return input ? InputObjectType(type) : ObjectType(type);
        }

        private IGraphType InputObjectType(Type type)
        {
            var name = type.Name.EndsWith("Input") ? type.Name : type.Name + "Input";
            if (_types.TryGetValue(name, out var known)) return known;
            var graph = new InputObjectGraphType { Name = name, Description = Description(type) };
            _types[name] = graph;
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite))
                graph.AddField(new FieldType
                {
                    Name = FieldName(property.Name),
                    Description = Description(property),
                    ResolvedType = InputType(property.PropertyType, property.IsDefined(typeof(GraphQLNonNullTypeAttribute), false))
                });
            return graph;
        }

        /// <summary>Fields missing from an input object keep the value the class gives them.</summary>
        private static object InputValue(object value, Type type)
        {
            if (value == null) return null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value) && !(value is IDictionary<string, object>)) return value;
            if (value is IDictionary<string, object> fields)
            {
                var instance = Activator.CreateInstance(type);
                foreach (var field in fields)
                {
                    var property = type.GetProperties().First(p => FieldName(p.Name) == field.Key);
                    property.SetValue(instance, InputValue(field.Value, property.PropertyType));
                }
                return instance;
            }
            var element = ListElement(type);
            if (element != null && value is IEnumerable items)
            {
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (var item in items) list.Add(InputValue(item, element));
                return list;
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private IInputObjectGraphType FilterType(Type type)
        {
            var name = type.Name + "FilterInput";
            if (_types.TryGetValue(name, out var known)) return (IInputObjectGraphType)known;
            var graph = new InputObjectGraphType { Name = name };
            _types[name] = graph;
            graph.AddField(new FieldType { Name = "and", ResolvedType = new ListGraphType(new NonNullGraphType(graph)) });
            graph.AddField(new FieldType { Name = "or", ResolvedType = new ListGraphType(new NonNullGraphType(graph)) });
            foreach (var property in FilterProperties(type))
                graph.AddField(new FieldType { Name = FieldName(property.Name), ResolvedType = FieldFilterType(property.PropertyType) });
            return graph;
        }

        private IGraphType FieldFilterType(Type type)
        {
            var element = ListElement(type);
            if (element != null)
            {
                var inner = FieldFilterType(element);
                var name = IsObject(element) ? "ListFilterInputTypeOf" + inner.Name : "List" + inner.Name;
                return Cached(name, () =>
                {
                    var graph = new InputObjectGraphType { Name = name };
                    foreach (var operation in new[] { "all", "none", "some" })
                        graph.AddField(new FieldType { Name = operation, ResolvedType = inner });
                    graph.AddField(new FieldType { Name = "any", ResolvedType = Named(typeof(bool), true) });
                    return graph;
                });
            }
            if (IsObject(type)) return FilterType(type);
            var underlying = Nullable.GetUnderlyingType(type);
            var scalar = underlying ?? type;
            if (scalar == typeof(string))
                return Operations("StringOperationFilterInput", scalar, false, "eq", "neq", "contains", "ncontains", "in", "nin", "startsWith", "nstartsWith", "endsWith", "nendsWith");
            if (scalar == typeof(bool))
                return Operations("BooleanOperationFilterInput", scalar, false, "eq", "neq");
            if (scalar.IsEnum)
                return Operations((underlying != null ? "NullableOf" : "") + scalar.Name + "OperationFilterInput", scalar, underlying == null, "eq", "neq", "in", "nin");
            return Operations("Comparable" + (underlying != null ? "NullableOf" : "") + scalar.Name + "OperationFilterInput", scalar, underlying == null,
                QueryableFilter.Operations.Keys.Where(k => !k.Contains("ith") && !k.Contains("ontains")).ToArray());
        }

        private IGraphType Operations(string name, Type scalar, bool nonNullItems, params string[] operations) => Cached(name, () =>
        {
            var graph = new InputObjectGraphType { Name = name };
            graph.AddField(new FieldType { Name = "and", ResolvedType = new ListGraphType(new NonNullGraphType(graph)) });
            graph.AddField(new FieldType { Name = "or", ResolvedType = new ListGraphType(new NonNullGraphType(graph)) });
            var type = Named(scalar, true);
            foreach (var operation in operations)
                graph.AddField(new FieldType
                {
                    Name = operation,
                    ResolvedType = operation.EndsWith("in") ? new ListGraphType(nonNullItems ? new NonNullGraphType(type) : type) : type
                });
            return graph;
        });

        /// <summary>ISO-8601 date and time, written with milliseconds and offset; read from ISO or culture text.</summary>
        private sealed class DateTimeType : ScalarGraphType
        {
            public DateTimeType() { Name = "DateTime"; }

            public override object ParseLiteral(GraphQLValue value) =>
                value is GraphQLNullValue ? null : value is GraphQLStringValue text ? ParseValue(text.Value.ToString()) : ThrowLiteralConversionError(value);

            public override object ParseValue(object value)
            {
                switch (value)
                {
                    case null: return null;
                    case DateTime date: return date;
                    // Values parsed here are DateTime, and a DateTimeOffset keeps only its
                    // DateTime part, so its offset is dropped. HotChocolate's DateTime scalar uses
                    // DateTimeOffset as its runtime value.
                    case DateTimeOffset offset: return offset.DateTime;
                    case string text when DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var date)
                                          || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.RoundtripKind, out date):
                        return date;
                    default: return ThrowValueConversionError(value);
                }
            }

            public override object Serialize(object value)
            {
                if (!(value is DateTime date)) return value is null ? null : ThrowSerializationError(value);
                var offset = date.Kind == DateTimeKind.Utc ? TimeSpan.Zero : TimeZoneInfo.Local.GetUtcOffset(date);
                return date.ToString("yyyy-MM-ddTHH\\:mm\\:ss.fff", CultureInfo.InvariantCulture)
                       + (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hh\\:mm", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>ISO-8601 duration such as PT8H.</summary>
        private sealed class TimeSpanType : ScalarGraphType
        {
            public TimeSpanType() { Name = "TimeSpan"; }

            public override object ParseLiteral(GraphQLValue value) =>
                value is GraphQLNullValue ? null : value is GraphQLStringValue text ? ParseValue(text.Value.ToString()) : ThrowLiteralConversionError(value);

            public override object ParseValue(object value) =>
                value is null || value is TimeSpan ? value : value is string text ? XmlConvert.ToTimeSpan(text) : ThrowValueConversionError(value);

            public override object Serialize(object value) =>
                value is TimeSpan span ? XmlConvert.ToString(span) : value is null ? null : ThrowSerializationError(value);
        }
    }
}

namespace HotChocolate.Resolvers
{
    /// <summary>
    /// In this stub, only ContextData is provided, taken from GraphQL.NET's user context.
    /// HotChocolate's IResolverContext also exposes the parent, arguments, services and more.
    /// </summary>
    internal sealed class ResolverContext : IResolverContext
    {
        internal ResolverContext(IDictionary<string, object> contextData) { ContextData = contextData; }

        public IDictionary<string, object> ContextData { get; }
    }
}
