// Stands in for the plain items of DevComponents DotNetBar: LabelItem, ItemContainer,
// GalleryContainer (+ GalleryGroup), ControlContainerItem (an item hosting a control),
// ProgressBarItem and QatCustomizeItem.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Items that measure, arrange, paint and hit-test themselves for an ItemControl host.
    /// ItemContainer places its subitems in one row or column, and GalleryContainer wraps visible
    /// subitems into rows no wider than DefaultSize, else MinimumSize. ControlContainerItem adds
    /// its control to the host when arranged and moves it to the item's bounds. LabelItem gives
    /// null from HitTest, so a label is never the item under the mouse here.
    /// </summary>
    public class LabelItem : BaseItem
    {
        internal override BaseItem HitTest(Point point)
        {
            return null;
        }
    }

    /// <summary>
    /// Holds items side by side (or stacked, with LayoutOrientation Vertical) inside a bar or menu.
    /// </summary>
    public class ItemContainer : BaseItem
    {
        public eOrientation LayoutOrientation { get; set; }

        internal override Size Measure(ItemControl control)
        {
            return LayoutItems(new Rectangle(0, 0, int.MaxValue / 4, int.MaxValue / 4), control);
        }

        internal override void Arrange(Rectangle bounds, ItemControl control)
        {
            base.Arrange(bounds, control);
            LayoutItems(bounds, control);
        }

        /// <summary>
        /// Places the items inside the bounds and returns the size they take.
        /// </summary>
        internal virtual Size LayoutItems(Rectangle bounds, ItemControl control)
        {
            return LayoutOrientation == eOrientation.Vertical
                ? ItemControl.LayoutColumn(SubItems, bounds, control, false)
                : ItemControl.LayoutRow(SubItems, bounds, control, false);
        }

        internal override void Paint(Graphics g, ItemControl control)
        {
            Region clip = g.Clip;
            g.SetClip(DisplayRectangle, System.Drawing.Drawing2D.CombineMode.Intersect);
            control.PaintItems(g, SubItems, DisplayRectangle);
            g.Clip = clip;
        }

        internal override BaseItem HitTest(Point point)
        {
            if (!Visible || !DisplayRectangle.Contains(point)) return null;
            foreach (BaseItem item in SubItems)
            {
                BaseItem hit = item.HitTest(point);
                if (hit != null) return hit;
            }
            return null;
        }
    }

    /// <summary>
    /// A grid of items (tiles) that wraps at its DefaultSize width.
    /// </summary>
    public class GalleryContainer : ItemContainer
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public ElementStyle TitleStyle { get; } = new ElementStyle();

        public Size DefaultSize { get; set; } = Size.Empty;

        public Size MinimumSize { get; set; } = Size.Empty;

        public bool EnableGalleryPopup { get; set; } = true;

        internal override Size Measure(ItemControl control)
        {
            int width = DefaultSize.Width > 0 ? DefaultSize.Width : MinimumSize.Width > 0 ? MinimumSize.Width : int.MaxValue / 4;
            Size used = LayoutItems(new Rectangle(0, 0, width, int.MaxValue / 4), control);
            if (DefaultSize.Width > 0) used.Width = DefaultSize.Width;
            used.Height = Math.Max(used.Height, MinimumSize.Height);
            if (control != null && !control.Vertical && DefaultSize.Height > 0)
            {
                used.Height = DefaultSize.Height;
            }
            return used;
        }

        internal override Size LayoutItems(Rectangle bounds, ItemControl control)
        {
            int x = bounds.X, y = bounds.Y, rowHeight = 0, width = 0;
            foreach (BaseItem item in SubItems)
            {
                if (!item.Visible) continue;
                Size size = item.GetLayoutSize(control);
                if (x > bounds.X && x + size.Width > bounds.Right)
                {
                    x = bounds.X;
                    y += rowHeight;
                    rowHeight = 0;
                }
                item.Arrange(new Rectangle(new Point(x, y), size), control);
                x += size.Width;
                width = Math.Max(width, x - bounds.X);
                rowHeight = Math.Max(rowHeight, size.Height);
            }
            return new Size(width, y + rowHeight - bounds.Y);
        }
    }

    public class GalleryGroup : Component
    {
        public string Text { get; set; } = "";
    }

    /// <summary>
    /// An item that shows a control: the control is placed in the bar or menu at the item.
    /// </summary>
    public class ControlContainerItem : BaseItem
    {
        private Control control;

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                Refresh();
            }
        }

        internal override void OnSizeSet(Size value)
        {
            if (control != null) control.Size = value;
        }

        internal override Size GetLayoutSize(ItemControl host)
        {
            return control != null ? control.Size : base.GetLayoutSize(host);
        }

        internal override Size Measure(ItemControl host)
        {
            return control != null ? control.Size : new Size(16, 16);
        }

        internal override void Arrange(Rectangle bounds, ItemControl host)
        {
            base.Arrange(bounds, host);
            if (control == null) return;
            if (control.Parent != host)
            {
                host.Controls.Add(control);
            }
            control.Location = bounds.Location;
            control.Visible = Visible;
        }

        internal override BaseItem HitTest(Point point)
        {
            return null;
        }
    }

    /// <summary>
    /// Empty in this stub, whereas the DotNetBar ProgressBarItem has Value, Minimum and Maximum to
    /// set and draw its progress.
    /// </summary>
    public class ProgressBarItem : BaseItem
    {
    }

    public class QatCustomizeItem : BaseItem
    {
    }
}
