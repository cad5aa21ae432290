/*
 * Collects menu items in insertion order and passes itself to the shared manager to be shown at a
 * point.
 */
using System.Collections.Generic;

namespace Velvario.UI.ContextMenu
{
    public abstract class ContextMenu
    {
        public IReadOnlyList<ContextMenuItem> Items => _items.AsReadOnly();


        private readonly List<ContextMenuItem> _items = new List<ContextMenuItem>();


        public ContextMenu() { }


        public ContextMenu AddItem(ContextMenuItem item)
        {
            _items.Add(item);
            return this;
        }

        public void Show(float x, float y, object targetControl = null)
        {
            // Instance stays null until some manager has been constructed.
            ContextMenuManager.Instance.ShowContextMenu(this, x, y, targetControl);
        }
    }
}
