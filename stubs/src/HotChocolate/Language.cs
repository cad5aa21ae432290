// Stand-in for HotChocolate 12's HotChocolate.Language (syntax tree of a printed schema): the nodes wrap
// GraphQL-Parser's syntax tree and print through its SDLPrinter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GraphQLParser.AST;
using GraphQLParser.Visitors;

namespace HotChocolate.Language
{
    /// <summary>Kinds of the top-level definitions of a schema document.</summary>
    public enum SyntaxKind
    {
        SchemaDefinition, DirectiveDefinition, ScalarTypeDefinition, ObjectTypeDefinition, InterfaceTypeDefinition,
        UnionTypeDefinition, EnumTypeDefinition, InputObjectTypeDefinition
    }

    /// <summary>Marks a literal handed to a filter operation handler.</summary>
    public interface IValueNode { }

    public sealed class Location
    {
        internal Location() { }
    }

    public interface IDefinitionNode
    {
        SyntaxKind Kind { get; }
    }

    internal sealed class DefinitionNode : IDefinitionNode
    {
        internal DefinitionNode(ASTNode node, bool descriptions)
        {
            Node = node;
            Descriptions = descriptions;
            if (!descriptions)
            {
                // Without descriptions the arguments that had one print on the field's line.
                var members = new List<object> { node };
                members.AddRange((node as IHasFieldsDefinitionNode)?.Fields?.Items ?? Enumerable.Empty<object>());
                members.AddRange((node as GraphQLInputObjectTypeDefinition)?.Fields?.Items ?? Enumerable.Empty<object>());
                members.AddRange((node as GraphQLEnumTypeDefinition)?.Values?.Items ?? Enumerable.Empty<object>());
                members.AddRange((node as GraphQLDirectiveDefinition)?.Arguments?.Items ?? Enumerable.Empty<object>());
                members.AddRange(members.OfType<GraphQLFieldDefinition>().SelectMany(f => f.Arguments?.Items ?? Enumerable.Empty<object>()).ToList());
                foreach (var member in members.OfType<IHasDescriptionNode>())
                    member.Description = null;
            }
        }

        internal ASTNode Node { get; }
        internal bool Descriptions { get; }

        public SyntaxKind Kind => (SyntaxKind)Enum.Parse(typeof(SyntaxKind), Node.Kind.ToString());
    }

    public sealed class DocumentNode
    {
        public DocumentNode(Location location, IReadOnlyList<IDefinitionNode> definitions)
        {
            Location = location;
            Definitions = definitions;
        }

        public Location Location { get; }
        public IReadOnlyList<IDefinitionNode> Definitions { get; }

        /// <summary>Definitions are separated by a blank line when indented; otherwise all is on one line.</summary>
        public string ToString(bool indented)
        {
            var parts = Definitions.Cast<DefinitionNode>().Select(d =>
            {
                var writer = new StringWriter();
                new SDLPrinter(new SDLPrinterOptions { PrintDescriptions = d.Descriptions, PrintComments = false })
                    .PrintAsync(d.Node, writer).AsTask().GetAwaiter().GetResult();
                var text = writer.ToString().Trim();
                return indented ? text : string.Join(" ", text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0));
            });
            return string.Join(indented ? "\n\n" : " ", parts);
        }
    }
}
