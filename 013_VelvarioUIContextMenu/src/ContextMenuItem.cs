/*
 * Describes one menu entry with a title, an optional image and nested child items, and lets
 * outside code raise its Clicked event through OnClicked.
 */
using System;
using System.Collections.Generic;

namespace Velvario.UI.ContextMenu
{
    public abstract class ContextMenuItem
    {
        public string Title { get; protected set; }
        public IImage Image { get; protected set; }

        public IReadOnlyList<ContextMenuItem> SubItems => _subItems.AsReadOnly();

        public event EventHandler Clicked;

        private readonly List<ContextMenuItem> _subItems = new List<ContextMenuItem>();


        protected ContextMenuItem() { }


        public void AddSubItem(ContextMenuItem subItem)
        {
            _subItems.Add(subItem);
        }

        public bool HasSubItems()
        {
            return _subItems.Count > 0;
        }

        public void OnClicked()
        {
            // Does nothing when no handler is subscribed; the sender passed to handlers is this
            // item.
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
