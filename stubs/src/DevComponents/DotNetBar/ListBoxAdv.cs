// Stands in for DevComponents DotNetBar's ListBoxAdv (a scrolling list of ListBoxItems with
// optional check boxes) and ListBoxItem (a row: text, image, check state, colours, mouse events).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A scrolling list of rows. ArrangeItems measures all items, including hidden ones, and gives
    /// each visible row the widest item's width or the client width less 2, whichever is larger. It
    /// stacks the rows from one pixel below the scroll offset with ItemSpacing between them and
    /// sets AutoScrollMinSize to the total. Mouse down and the Up and Down keys set SelectedItem
    /// and pass the single focused row through SetFocusedItem, which raises that row's GotFocus. A
    /// click inside a row's check box sets Checked when the box was Unchecked, and Unchecked
    /// otherwise, including from Indeterminate.
    /// </summary>
    public class ListBoxAdv : ItemControl
    {
        private int itemHeight;
        private int updating;
        private ListBoxItem selectedItem;

        public ListBoxAdv()
        {
            Vertical = true;
            BackColor = SystemColors.Window;
            SetStyle(ControlStyles.Selectable, true);
        }

        public SubItemsCollection Items
        {
            get { return ItemsCollection; }
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }

        public eSelectionMode SelectionMode { get; set; } = eSelectionMode.One;

        public bool CheckBoxesVisible { get; set; }

        public string CheckStateMember { get; set; }

        public bool ContainerControlProcessDialogKey { get; set; }

        public bool DragDropSupport { get; set; }

        /// <summary>
        /// The height of every row; 0 sizes each row to its text and image.
        /// </summary>
        public int ItemHeight
        {
            get { return itemHeight; }
            set
            {
                itemHeight = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// The gap between two rows.
        /// </summary>
        public int ItemSpacing { get; } = 1;

        public ListBoxItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem == value) return;
                selectedItem?.Invalidate();
                selectedItem = SelectionMode == eSelectionMode.None ? null : value;
                selectedItem?.Invalidate();
            }
        }

        public void BeginUpdate()
        {
            updating++;
            SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updating == 0) return;
            updating--;
            ResumeLayout(true);
            Invalidate();
        }

        /// <summary>
        /// The index of the first item whose text is the given one, ignoring case; -1 when none.
        /// </summary>
        public int FindStringExact(string text)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (string.Equals(Items[i].Text, text, StringComparison.CurrentCultureIgnoreCase)) return i;
            }
            return -1;
        }

        internal override void ArrangeItems(List<Control> shown)
        {
            Point scroll = AutoScrollPosition;
            int y = scroll.Y + 1, width = 0;
            List<Size> sizes = Items.Select(item => item.GetLayoutSize(this)).ToList();
            foreach (Size size in sizes)
            {
                width = Math.Max(width, size.Width);
            }
            int rowWidth = Math.Max(width, ClientSize.Width - 2);
            for (int i = 0; i < Items.Count; i++)
            {
                if (!Items[i].Visible) continue;
                Items[i].Arrange(new Rectangle(scroll.X + 1, y, rowWidth, sizes[i].Height), this);
                y += sizes[i].Height + ItemSpacing;
            }
            Size content = new Size(width + 2, y - scroll.Y);
            if (AutoScroll && AutoScrollMinSize != content)
            {
                AutoScrollMinSize = content;
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            PerformLayout();
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
            ListBoxItem item = HitTest(e.Location) as ListBoxItem;
            if (item != null)
            {
                SelectedItem = item;
                SetFocusedItem(item);
            }
        }

        internal void SetFocusedItem(ListBoxItem item)
        {
            foreach (ListBoxItem other in Items.OfType<ListBoxItem>())
            {
                if (other != item && other.Focused)
                {
                    other.Focused = false;
                    other.Invalidate();
                }
            }
            if (item != null && !item.Focused)
            {
                item.Focused = true;
                item.Invalidate();
                item.RaiseGotFocus();
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        /// <summary>
        /// Up and Down move the focus (and selection) to the row above or below.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
            List<ListBoxItem> rows = Items.OfType<ListBoxItem>().Where(item => item.Visible).ToList();
            if (rows.Count == 0) return;
            int index = rows.FindIndex(item => item.Focused);
            index = index < 0 ? 0 : Math.Max(0, Math.Min(rows.Count - 1, index + (e.KeyCode == Keys.Up ? -1 : 1)));
            SelectedItem = rows[index];
            SetFocusedItem(rows[index]);
            e.Handled = true;
        }
    }

    public class ListBoxItem : BaseItem
    {
        private const int CheckBoxSize = 13;
        private CheckState checkState;
        private Image image;

        public event EventHandler GotFocus;

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Refresh();
            }
        }

        /// <summary>
        /// The row's background; empty for the list's own.
        /// </summary>
        public Color[] BackColors { get; set; } = new Color[0];

        public Color TextColor { get; set; } = Color.Empty;

        public bool Focused { get; internal set; }

        /// <summary>
        /// MouseOver while the mouse is over the row's check box.
        /// </summary>
        public eMouseState CheckBoxMouseState { get; private set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState == value) return;
                CheckState old = checkState;
                checkState = value;
                OnCheckStateChanged(old, value);
                Invalidate();
            }
        }

        protected virtual void OnCheckStateChanged(CheckState oldValue, CheckState newValue)
        {
        }

        internal void RaiseGotFocus()
        {
            GotFocus?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A point of the list's client area in screen coordinates.
        /// </summary>
        public Point PointToScreen(Point point)
        {
            Control control = ContainerControl;
            return control != null ? control.PointToScreen(point) : point;
        }

        private bool ShowsCheckBox
        {
            get { return (ContainerControl as ListBoxAdv)?.CheckBoxesVisible == true; }
        }

        private Rectangle CheckBoxBounds
        {
            get
            {
                Rectangle r = DisplayRectangle;
                return new Rectangle(r.X + 3, r.Y + (r.Height - CheckBoxSize) / 2, CheckBoxSize, CheckBoxSize);
            }
        }

        internal override Size Measure(ItemControl control)
        {
            Size textSize = TextRenderer.MeasureText(Text, ItemControl.FontOf(control));
            int width = 6 + textSize.Width + (image != null ? image.Width + 4 : 0) + (ShowsCheckBox ? CheckBoxSize + 4 : 0);
            int height = Math.Max(textSize.Height, image != null ? image.Height : 0) + 4;
            ListBoxAdv list = control as ListBoxAdv;
            if (list != null && list.ItemHeight > 0) height = list.ItemHeight;
            return new Size(width, height);
        }

        internal override void Paint(Graphics g, ItemControl control)
        {
            Rectangle r = DisplayRectangle;
            ListBoxAdv list = control as ListBoxAdv;
            Color back = BackColors.Length > 0 ? BackColors[0] : list != null && list.SelectedItem == this ? ItemControl.CheckedColor : control.HotItem == this ? ItemControl.HotColor : Color.Empty;
            if (!back.IsEmpty)
            {
                using (SolidBrush brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, r);
                }
            }
            int x = r.X + 3;
            if (ShowsCheckBox)
            {
                ButtonState state = checkState == CheckState.Unchecked ? ButtonState.Normal : ButtonState.Checked;
                if (!Enabled) state |= ButtonState.Inactive;
                ControlPaint.DrawCheckBox(g, CheckBoxBounds, state | ButtonState.Flat);
                x += CheckBoxSize + 4;
            }
            if (image != null)
            {
                ButtonItem.DrawImage(g, image, new Rectangle(x, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height), Enabled);
                x += image.Width + 4;
            }
            Color color = !Enabled ? SystemColors.GrayText : TextColor.IsEmpty ? control.ForeColor : TextColor;
            TextRenderer.DrawText(g, Text, control.Font, new Rectangle(x, r.Y, Math.Max(0, r.Right - x), r.Height), color,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            if (Focused && control.Focused)
            {
                ControlPaint.DrawFocusRectangle(g, r);
            }
        }

        internal override BaseItem HitTest(Point point)
        {
            BaseItem hit = base.HitTest(point);
            CheckBoxMouseState = hit != null && ShowsCheckBox && CheckBoxBounds.Contains(point) ? eMouseState.MouseOver : eMouseState.None;
            return hit;
        }

        /// <summary>
        /// A click on the check box turns it over; any click raises Click.
        /// </summary>
        internal override void OnMouseClick(ItemControl control, Point point)
        {
            if (ShowsCheckBox && CheckBoxBounds.Contains(point))
            {
                CheckState = checkState == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked;
            }
            base.OnMouseClick(control, point);
        }
    }
}
