// Stands in for DevComponents DotNetBar's SuperTabControl (a strip of tabs down its left side,
// the panel of the selected tab beside it; the ribbon's backstage), SuperTabItem and
// SuperTabControlPanel.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTabControl : ItemControl
    {
        private const int StripWidth = 160;
        private SuperTabItem selected;

        public SuperTabControl()
        {
            // The strip always runs down the left side here, StripWidth pixels wide; in DotNetBar
            // its side follows TabAlignment, which is top by default.
            Vertical = true;
            BackColor = SystemColors.ControlLightLight;
            Padding = new Padding(StripWidth, 0, 0, 0);
        }

        /// <summary>
        /// The strip: SuperTabItems, and buttons and labels between them.
        /// </summary>
        public SubItemsCollection Tabs
        {
            get { return ItemsCollection; }
        }

        public SuperTabItem SelectedTab
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                foreach (SuperTabItem tab in Tabs.OfType<SuperTabItem>())
                {
                    if (tab.AttachedControl != null && tab != selected) tab.AttachedControl.Visible = false;
                }
                if (selected != null && selected.AttachedControl != null)
                {
                    if (selected.AttachedControl.Parent != this) Controls.Add(selected.AttachedControl);
                    selected.AttachedControl.Visible = true;
                    selected.AttachedControl.BringToFront();
                }
                Invalidate();
            }
        }

        internal override Rectangle ItemsArea
        {
            get { return new Rectangle(0, 8, StripWidth, Height - 8); }
        }

        internal override void OnItemsChanged(BaseItem item, bool added)
        {
            SuperTabItem tab = item as SuperTabItem;
            if (tab != null && !added)
            {
                if (tab.AttachedControl != null) tab.AttachedControl.Visible = false;
                if (tab == selected) SelectedTab = Tabs.OfType<SuperTabItem>().FirstOrDefault(other => other.Visible);
            }
            else if (tab != null && selected == null)
            {
                SelectedTab = tab;
            }
            base.OnItemsChanged(item, added);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is SuperTabControlPanel)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.Visible = selected != null && selected.AttachedControl == e.Control;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(240, 242, 240)))
            {
                e.Graphics.FillRectangle(brush, 0, 0, StripWidth, Height);
            }
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// A tab of the strip; selecting it shows its AttachedControl.
    /// </summary>
    public class SuperTabItem : BaseItem
    {
        public SuperTabControlPanel AttachedControl { get; set; }

        internal override Size Measure(ItemControl control)
        {
            Size size = base.Measure(control);
            return new Size(size.Width + 24, 34);
        }

        internal override void Paint(Graphics g, ItemControl control)
        {
            Rectangle r = DisplayRectangle;
            SuperTabControl tabs = control as SuperTabControl;
            Color back = tabs != null && tabs.SelectedTab == this ? ItemControl.CheckedColor : control.HotItem == this ? ItemControl.HotColor : Color.Empty;
            if (!back.IsEmpty)
            {
                using (SolidBrush brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, r);
                }
            }
            TextRenderer.DrawText(g, Markup.ToPlain(Text), control.Font, new Rectangle(r.X + 16, r.Y, r.Width - 16, r.Height),
                Enabled ? control.ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        internal override void OnMouseClick(ItemControl control, Point point)
        {
            SuperTabControl tabs = control as SuperTabControl;
            if (tabs != null)
            {
                tabs.SelectedTab = this;
            }
            base.OnMouseClick(control, point);
        }
    }

    public class SuperTabControlPanel : Panel
    {
    }
}
