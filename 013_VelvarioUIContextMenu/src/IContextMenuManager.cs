/*
 * Contract for displaying a menu at a position, optionally tied to a control.
 */
namespace Velvario.UI.ContextMenu
{
    public interface IContextMenuManager
    {
        void ShowContextMenu(ContextMenu contextMenu, float x, float y, object targetControl);
    }
}
