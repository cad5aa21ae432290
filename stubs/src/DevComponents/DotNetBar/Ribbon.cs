// Stands in for DevComponents DotNetBar's ribbon: RibbonControl (a quick access toolbar row, a
// strip of RibbonTabItems and the RibbonPanel of the selected tab), RibbonTabItem, RibbonPanel,
// RibbonBar (a titled group of items) and RibbonForm (the form that hosts a ribbon and runs the
// items' shortcuts).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonControl : ItemControl
    {
        private const int TabStripHeight = 26;
        private const int QuickToolbarHeight = 24;
        private RibbonTabItem selected;

        public RibbonControl()
        {
            QuickToolbarItems = new SubItemsCollection(this);
            BackColor = Color.White;
            Dock = DockStyle.Top;
        }

        /// <summary>
        /// The tab strip: RibbonTabItems, the ApplicationButton and other items (Far-aligned
        /// items sit at its right end).
        /// </summary>
        public SubItemsCollection Items
        {
            get { return ItemsCollection; }
        }

        /// <summary>
        /// The items of the row above the tab strip.
        /// </summary>
        public SubItemsCollection QuickToolbarItems { get; }

        /// <summary>
        /// CanCustomize is only stored in this stub; in DotNetBar it turns on the customize menu of
        /// the quick access toolbar.
        /// </summary>
        public bool CanCustomize { get; set; } = true;

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                RibbonTabItem old = selected;
                selected = value;
                if (old != null) old.Checked = false;
                if (value != null) value.Checked = true;
                ShowSelectedPanel();
                Invalidate();
            }
        }

        public void SelectFirstVisibleRibbonTab()
        {
            SelectedRibbonTabItem = Items.OfType<RibbonTabItem>().FirstOrDefault(tab => tab.Visible);
        }

        private void ShowSelectedPanel()
        {
            foreach (RibbonTabItem tab in Items.OfType<RibbonTabItem>())
            {
                if (tab.Panel != null && tab != selected) tab.Panel.Visible = false;
            }
            if (selected != null && selected.Panel != null)
            {
                if (selected.Panel.Parent != this) Controls.Add(selected.Panel);
                selected.Panel.Visible = true;
                selected.Panel.BringToFront();
            }
        }

        internal override void OnItemsChanged(BaseItem item, bool added)
        {
            RibbonTabItem tab = item as RibbonTabItem;
            if (tab != null)
            {
                if (added && tab.Checked) SelectedRibbonTabItem = tab;
                if (!added && tab == selected) SelectedRibbonTabItem = null;
                if (!added && tab.Panel != null) tab.Panel.Visible = false;
            }
            base.OnItemsChanged(item, added);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            RibbonPanel panel = e.Control as RibbonPanel;
            if (panel != null)
            {
                panel.Dock = DockStyle.Fill;
                panel.Visible = selected != null && selected.Panel == panel;
            }
        }

        internal int StripBottom
        {
            get { return (QuickToolbarItems.Count > 0 ? QuickToolbarHeight : 0) + TabStripHeight; }
        }

        internal override void ArrangeItems(List<Control> shown)
        {
            Padding padding = new Padding(0, StripBottom, 0, 0);
            if (Padding != padding) Padding = padding;
            int top = 0;
            if (QuickToolbarItems.Count > 0)
            {
                LayoutRow(QuickToolbarItems, new Rectangle(4, 1, Width - 8, QuickToolbarHeight - 2), this, false);
                top = QuickToolbarHeight;
            }
            Rectangle strip = new Rectangle(2, top + 2, Width - 4, TabStripHeight - 2);
            List<BaseItem> far = Items.Where(item => item.ItemAlignment == eItemAlignment.Far).ToList();
            LayoutRow(Items.Except(far), strip, this, false);
            int right = strip.Right;
            foreach (BaseItem item in Enumerable.Reverse(far))
            {
                if (!item.Visible) continue;
                Size size = item.GetLayoutSize(this);
                right -= size.Width;
                item.Arrange(new Rectangle(right, strip.Y, size.Width, Math.Min(size.Height, strip.Height)), this);
            }
            CollectHosted(QuickToolbarItems, shown);
            CollectHosted(Items, shown);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintItems(e.Graphics, QuickToolbarItems, e.ClipRectangle);
            using (Pen pen = new Pen(EdgeColor))
            {
                e.Graphics.DrawLine(pen, 0, StripBottom - 1, Width, StripBottom - 1);
            }
            // The selected tab is drawn again over the line, open towards its panel.
            selected?.Paint(e.Graphics, this);
        }

        internal override BaseItem HitTest(Point point)
        {
            foreach (BaseItem item in QuickToolbarItems)
            {
                BaseItem hit = item.HitTest(point);
                if (hit != null) return hit;
            }
            return base.HitTest(point);
        }

        /// <summary>
        /// Every item the ribbon shows or holds: its rows, the panels' bars and what they hold.
        /// </summary>
        internal IEnumerable<BaseItem> AllItems()
        {
            IEnumerable<BaseItem> roots = QuickToolbarItems.Concat(Items);
            IEnumerable<BaseItem> barItems = Items.OfType<RibbonTabItem>().Where(tab => tab.Panel != null)
                .SelectMany(tab => tab.Panel.Controls.OfType<RibbonBar>()).SelectMany(bar => bar.Items);
            return roots.Concat(barItems).SelectMany(item => item.SelfAndDescendants());
        }
    }

    /// <summary>
    /// A tab of the ribbon's strip; selecting it shows its Panel.
    /// </summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel panel;

        public RibbonPanel Panel
        {
            get { return panel; }
            set
            {
                panel = value;
                RibbonControl ribbon = ContainerControl as RibbonControl;
                if (ribbon != null && ribbon.SelectedRibbonTabItem == this)
                {
                    ribbon.SelectedRibbonTabItem = null;
                    ribbon.SelectedRibbonTabItem = this;
                }
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            RibbonControl ribbon = ContainerControl as RibbonControl;
            if (Checked && ribbon != null)
            {
                ribbon.SelectedRibbonTabItem = this;
            }
            base.OnCheckedChanged(e);
        }

        internal override Size Measure(ItemControl control)
        {
            Size textSize = TextRenderer.MeasureText(Markup.ToPlain(Text), ItemControl.FontOf(control));
            return new Size(textSize.Width + 20, 24);
        }

        internal override void Paint(Graphics g, ItemControl control)
        {
            Rectangle r = DisplayRectangle;
            if (Checked)
            {
                using (SolidBrush brush = new SolidBrush(Panel != null ? Panel.BackColor : SystemColors.ControlLightLight))
                using (Pen pen = new Pen(ItemControl.EdgeColor))
                {
                    g.FillRectangle(brush, r.X, r.Y, r.Width, r.Height + 1);
                    g.DrawLines(pen, new[] { new Point(r.X, r.Bottom), new Point(r.X, r.Y), new Point(r.Right - 1, r.Y), new Point(r.Right - 1, r.Bottom) });
                }
            }
            else if (control.HotItem == this)
            {
                using (SolidBrush brush = new SolidBrush(ItemControl.HotColor))
                {
                    g.FillRectangle(brush, r);
                }
            }
            TextRenderer.DrawText(g, Markup.ToPlain(Text), control.Font, r, Enabled ? control.ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        internal override void OnMouseClick(ItemControl control, Point point)
        {
            ItemPopup.CloseAll();
            RibbonControl ribbon = control as RibbonControl;
            if (ribbon != null)
            {
                foreach (ApplicationButton button in ribbon.Items.OfType<ApplicationButton>())
                {
                    button.ClosePopup();
                }
                ribbon.SelectedRibbonTabItem = this;
            }
            RaiseClick();
        }
    }

    /// <summary>
    /// The body of a ribbon tab: holds its RibbonBars, docked left.
    /// </summary>
    public class RibbonPanel : Panel
    {
        public RibbonPanel()
        {
            BackColor = SystemColors.ControlLightLight;
            Padding = new Padding(3, 2, 3, 2);
        }
    }

    /// <summary>
    /// A titled group of items in a ribbon panel.
    /// </summary>
    public class RibbonBar : ItemControl
    {
        private const int TitleHeight = 17;
        private bool titleVisible = true;

        public RibbonBar()
        {
            BackColor = SystemColors.ControlLightLight;
        }

        public SubItemsCollection Items
        {
            get { return ItemsCollection; }
        }

        public bool TitleVisible
        {
            get { return titleVisible; }
            set
            {
                titleVisible = value;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// These ElementStyle objects are never read when the bar paints in this stub, while
        /// DotNetBar draws the bar's background and title from them.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();

        public ElementStyle TitleStyle { get; } = new ElementStyle();

        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();

        /// <summary>
        /// Style is only stored here; DotNetBar renders the bar in the chosen visual style.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }

        /// <summary>
        /// AutoOverflowEnabled is only stored here: items that don't fit are not moved into an
        /// overflow button as in DotNetBar.
        /// </summary>
        public bool AutoOverflowEnabled { get; set; } = true;

        private bool resizeItemsToFit = true;

        /// <summary>
        /// Lays the items out again when set, as the bar's width changed.
        /// </summary>
        public bool ResizeItemsToFit
        {
            get { return resizeItemsToFit; }
            set
            {
                resizeItemsToFit = value;
                if (value) PerformLayout();
            }
        }

        public bool ContainerControlProcessDialogKey { get; set; }

        public bool DragDropSupport { get; set; }

        public string LicenseKey { get; set; } = "";

        internal override Rectangle ItemsArea
        {
            get
            {
                Rectangle area = ClientRectangle;
                area.Inflate(-2, -2);
                area.Width -= 2;
                if (titleVisible) area.Height -= TitleHeight;
                return area;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (titleVisible)
            {
                Rectangle title = new Rectangle(0, Height - TitleHeight, Width - 2, TitleHeight);
                TextRenderer.DrawText(g, Text, Font, title, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            using (Pen pen = new Pen(EdgeColor))
            {
                g.DrawLine(pen, Width - 1, 4, Width - 1, Height - 5);
            }
        }
    }

    /// <summary>
    /// The form of a ribbon: a key combination of an item's Shortcuts raises that item's Click.
    /// </summary>
    public class RibbonForm : Form
    {
        /// <summary>
        /// RibbonForm is a plain Form in this stub, without DotNetBar's Office-styled caption and
        /// frame; it only adds the shortcut handling below.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (RibbonControl ribbon in RibbonsOf(this))
            {
                ButtonItem item = ribbon.AllItems().OfType<ButtonItem>()
                    .FirstOrDefault(button => button.Enabled && button.Shortcuts.Any(shortcut => (Keys)shortcut == keyData));
                if (item != null)
                {
                    item.RaiseClick();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private static IEnumerable<RibbonControl> RibbonsOf(Control control)
        {
            foreach (Control child in control.Controls)
            {
                RibbonControl ribbon = child as RibbonControl;
                if (ribbon != null)
                {
                    yield return ribbon;
                    continue;
                }
                foreach (RibbonControl inner in RibbonsOf(child))
                {
                    yield return inner;
                }
            }
        }
    }
}
