// Stands in for DevComponents DotNetBar's item model: BaseItem (an item shown and clicked inside a
// host control: ribbon bar, menu, list), its SubItems collection, the ElementStyle of styled
// parts and the text markup the items take.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseItem : Component
    {
        private string text = "";
        private bool visible = true;
        private bool enabled = true;
        private Size size = Size.Empty;
        private bool sizeSet;
        internal ItemControl host;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this);
        }

        public event EventHandler Click;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event EventHandler MouseHover;
        public event MouseEventHandler MouseUp;

        public string Name { get; set; } = "";

        public object Tag { get; set; }

        public string Tooltip { get; set; } = "";

        public bool CanCustomize { get; set; } = true;

        public eItemAlignment ItemAlignment { get; set; }

        public SubItemsCollection SubItems { get; }

        /// <summary>
        /// The item whose SubItems hold this one, or null for a top item of a control.
        /// </summary>
        public BaseItem Parent { get; internal set; }

        /// <summary>
        /// The control that shows the item now (a bar, a menu, a list), or null.
        /// </summary>
        public Control ContainerControl
        {
            get { return host != null && !host.IsDisposed ? host : Parent?.ContainerControl; }
        }

        public virtual string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                Refresh();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                Refresh();
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) return;
                enabled = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The size the item has in its control. Setting it fixes that size until RecalcSize.
        /// </summary>
        public Size Size
        {
            get { return size.IsEmpty && !sizeSet ? Measure(host) : size; }
            set
            {
                size = value;
                sizeSet = true;
                OnSizeSet(value);
                Refresh();
            }
        }

        /// <summary>
        /// Where the item sits, in its control's client coordinates.
        /// </summary>
        public Rectangle DisplayRectangle { get; private set; }

        /// <summary>
        /// Drops a size set by hand and measures the item again.
        /// </summary>
        public virtual void RecalcSize()
        {
            sizeSet = false;
            size = Measure(host);
        }

        /// <summary>
        /// Raises Click as a click of the mouse on the item does.
        /// </summary>
        public void RaiseClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        public void Invalidate()
        {
            Control control = ContainerControl;
            if (control != null && !DisplayRectangle.IsEmpty)
            {
                control.Invalidate(DisplayRectangle);
            }
        }

        public void Refresh()
        {
            Control control = ContainerControl;
            if (control != null)
            {
                control.PerformLayout();
                control.Invalidate();
            }
        }

        internal void RaiseMouseEnter() { MouseEnter?.Invoke(this, EventArgs.Empty); }

        internal void RaiseMouseLeave() { MouseLeave?.Invoke(this, EventArgs.Empty); }

        internal void RaiseMouseHover() { MouseHover?.Invoke(this, EventArgs.Empty); }

        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }

        internal virtual void OnSizeSet(Size value) { }

        /// <summary>
        /// The size the item asks for in its control: the size set by hand, else the measured one.
        /// </summary>
        internal virtual Size GetLayoutSize(ItemControl control)
        {
            return sizeSet ? size : Measure(control);
        }

        internal virtual Size Measure(ItemControl control)
        {
            Size textSize = TextRenderer.MeasureText(Markup.ToPlain(Text), ItemControl.FontOf(control));
            return new Size(textSize.Width + 8, Math.Max(22, textSize.Height + 6));
        }

        /// <summary>
        /// Places the item (and what it holds) at the given bounds of the control.
        /// </summary>
        internal virtual void Arrange(Rectangle bounds, ItemControl control)
        {
            host = control;
            DisplayRectangle = bounds;
            if (!sizeSet)
            {
                size = bounds.Size;
            }
        }

        internal virtual void Paint(Graphics g, ItemControl control)
        {
            Color color = Enabled ? control.ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(g, Markup.ToPlain(Text), control.Font, DisplayRectangle, color,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// The deepest shown item at the point; containers answer with one of their items.
        /// </summary>
        internal virtual BaseItem HitTest(Point point)
        {
            return Visible && DisplayRectangle.Contains(point) ? this : null;
        }

        /// <summary>
        /// A click of the mouse on the item in the control.
        /// </summary>
        internal virtual void OnMouseClick(ItemControl control, Point point)
        {
            ItemPopup.CloseAll();
            RaiseClick();
        }

        /// <summary>
        /// This item and every item it holds, depth first.
        /// </summary>
        internal IEnumerable<BaseItem> SelfAndDescendants()
        {
            yield return this;
            foreach (BaseItem item in SubItems)
            {
                foreach (BaseItem inner in item.SelfAndDescendants())
                {
                    yield return inner;
                }
            }
        }
    }

    /// <summary>
    /// The items of an item or of a control; adding or removing one lays the control out again.
    /// </summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem owner;
        private readonly ItemControl control;

        internal SubItemsCollection(BaseItem owner)
        {
            this.owner = owner;
        }

        internal SubItemsCollection(ItemControl control)
        {
            this.control = control;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Inserts the item at the position (clamped to the collection).
        /// </summary>
        public void Add(BaseItem item, int position)
        {
            Insert(Math.Max(0, Math.Min(position, Count)), item);
        }

        public void RemoveRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Remove(item);
            }
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            // An item stands once in a collection: adding it again leaves it where it is.
            if (Contains(item))
            {
                return;
            }
            base.InsertItem(index, item);
            item.Parent = owner;
            if (control != null)
            {
                item.host = control;
            }
            Changed(item, true);
        }

        protected override void SetItem(int index, BaseItem item)
        {
            BaseItem old = this[index];
            base.SetItem(index, item);
            item.Parent = owner;
            Changed(old, false);
            Changed(item, true);
        }

        protected override void RemoveItem(int index)
        {
            BaseItem item = this[index];
            base.RemoveItem(index);
            Changed(item, false);
        }

        protected override void ClearItems()
        {
            List<BaseItem> items = new List<BaseItem>(this);
            base.ClearItems();
            foreach (BaseItem item in items)
            {
                Changed(item, false);
            }
        }

        private void Changed(BaseItem item, bool added)
        {
            if (!added)
            {
                if (item.Parent == owner) item.Parent = null;
                if (control != null && item.host == control) item.host = null;
            }
            if (control != null)
            {
                control.OnItemsChanged(item, added);
            }
            else
            {
                owner.Refresh();
            }
        }
    }

    /// <summary>
    /// The style of a part of a control (background, title, border): kept and read back.
    /// </summary>
    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }

        public string Class { get; set; } = "";
    }

    /// <summary>
    /// Turns the text markup items take (&lt;b&gt;, &lt;br/&gt;, &lt;font&gt;, ...) into the plain text shown.
    /// </summary>
    internal static class Markup
    {
        private static readonly Regex Break = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase);
        private static readonly Regex Tag = new Regex(@"</?[a-zA-Z][^>]*>");

        internal static string ToPlain(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0)
            {
                return text ?? "";
            }
            string plain = Break.Replace(text.Replace("\r", "").Replace("\n", ""), "\n");
            plain = Tag.Replace(plain, "");
            return plain.Replace("&nbsp;", " ").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }
    }
}
