/*
 * One shared item with no title or image; the private constructor blocks other instances.
 */
namespace Velvario.UI.ContextMenu
{
    public sealed class ContextMenuItemSeparator : ContextMenuItem
    {
        public static readonly ContextMenuItemSeparator Instance = new ContextMenuItemSeparator();

        private ContextMenuItemSeparator() { }
    }
}
