// Stands in for DevComponents DotNetBar's ButtonItem (a button or menu entry of a ribbon bar or
// menu: text, image, checked state, shortcuts, a drop-down of SubItems) and ApplicationButton
// (the ribbon's file button that opens the backstage or its menu).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonItem : BaseItem
    {
        private Image image;
        private bool isChecked;
        private eImagePosition imagePosition;
        private Size imageFixedSize = Size.Empty;
        private Size fixedSize = Size.Empty;

        public event EventHandler CheckedChanged;

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Refresh();
            }
        }

        public eImagePosition ImagePosition
        {
            get { return imagePosition; }
            set
            {
                imagePosition = value;
                Refresh();
            }
        }

        /// <summary>
        /// The size the image is drawn at; empty draws it at its own size.
        /// </summary>
        public Size ImageFixedSize
        {
            get { return imageFixedSize; }
            set
            {
                imageFixedSize = value;
                Refresh();
            }
        }

        public int ImagePaddingHorizontal { get; set; }

        public int ImagePaddingVertical { get; set; }

        /// <summary>
        /// The size the button always has; empty lets it size to its image and text.
        /// </summary>
        public Size FixedSize
        {
            get { return fixedSize; }
            set
            {
                fixedSize = value;
                Refresh();
            }
        }

        public Color HotForeColor { get; set; } = Color.Empty;

        public string Category { get; set; } = "";

        /// <summary>
        /// A click on the button's body raises Click; only its arrow part opens the SubItems.
        /// </summary>
        public bool SplitButton { get; set; }

        public int SubItemsExpandWidth { get; set; } = 12;

        public bool ShowSubItems { get; set; } = true;

        /// <summary>
        /// Key combinations that raise Click while the ribbon's form is active.
        /// </summary>
        public ShortcutsCollection Shortcuts { get; } = new ShortcutsCollection();

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                OnCheckedChanged(EventArgs.Empty);
                Invalidate();
            }
        }

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            CheckedChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Closes the drop-down of SubItems this button opened.
        /// </summary>
        public virtual void ClosePopup()
        {
            ItemPopup.CloseFrom(this);
        }

        internal bool HasDropDown
        {
            get { return SubItems.Count > 0 && ShowSubItems; }
        }

        internal bool IsTile
        {
            get { return imagePosition == eImagePosition.Top || imagePosition == eImagePosition.Bottom; }
        }

        internal Size ImageSize
        {
            get
            {
                if (!imageFixedSize.IsEmpty) return imageFixedSize;
                return image != null ? image.Size : Size.Empty;
            }
        }

        internal override Size Measure(ItemControl control)
        {
            if (!fixedSize.IsEmpty) return fixedSize;
            Size textSize = Text.Length > 0 ? TextRenderer.MeasureText(Markup.ToPlain(Text), ItemControl.FontOf(control)) : Size.Empty;
            Size imageSize = ImageSize;
            int arrow = HasDropDown ? SubItemsExpandWidth : 0;
            if (IsTile)
            {
                int width = Math.Max(imageSize.Width + 2 * ImagePaddingHorizontal, textSize.Width) + 10;
                int height = 2 * ImagePaddingVertical + imageSize.Height + textSize.Height + 8 + (HasDropDown ? 8 : 0);
                return new Size(width, height);
            }
            int rowWidth = 6 + 2 * ImagePaddingHorizontal + (imageSize.IsEmpty ? 0 : imageSize.Width + 4) + textSize.Width + 6 + arrow;
            int rowHeight = Math.Max(22, Math.Max(imageSize.Height, textSize.Height) + 6 + 2 * ImagePaddingVertical);
            return new Size(rowWidth, rowHeight);
        }

        internal override void Paint(Graphics g, ItemControl control)
        {
            Rectangle r = DisplayRectangle;
            PaintBackground(g, control, r);
            bool hot = control.HotItem == this && Enabled;
            Color textColor = !Enabled ? SystemColors.GrayText : hot && !HotForeColor.IsEmpty ? HotForeColor : control.ForeColor;
            string text = Markup.ToPlain(Text);
            Size imageSize = ImageSize;
            if (IsTile)
            {
                int y = r.Y + 3 + ImagePaddingVertical;
                if (image != null)
                {
                    DrawImage(g, image, new Rectangle(r.X + (r.Width - imageSize.Width) / 2, y, imageSize.Width, imageSize.Height), Enabled);
                    y += imageSize.Height + ImagePaddingVertical + 2;
                }
                Rectangle textBounds = new Rectangle(r.X + 2, y, r.Width - 4, r.Bottom - y - (HasDropDown ? 8 : 0));
                TextRenderer.DrawText(g, text, control.Font, textBounds, textColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak);
                if (HasDropDown)
                {
                    DrawArrow(g, new Point(r.X + r.Width / 2, r.Bottom - 6), false, textColor);
                }
                return;
            }
            int x = r.X + 3 + ImagePaddingHorizontal;
            if (image != null)
            {
                DrawImage(g, image, new Rectangle(x, r.Y + (r.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height), Enabled);
                x += imageSize.Width + 4 + ImagePaddingHorizontal;
            }
            int arrow = HasDropDown ? SubItemsExpandWidth : 0;
            TextRenderer.DrawText(g, text, control.Font, new Rectangle(x, r.Y, Math.Max(0, r.Right - x - arrow), r.Height), textColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (HasDropDown)
            {
                DrawArrow(g, new Point(r.Right - arrow / 2 - 1, r.Y + r.Height / 2), control.Vertical, textColor);
                if (SplitButton && hot)
                {
                    using (Pen pen = new Pen(ItemControl.EdgeColor))
                    {
                        g.DrawLine(pen, r.Right - arrow, r.Y + 2, r.Right - arrow, r.Bottom - 3);
                    }
                }
            }
        }

        internal virtual void PaintBackground(Graphics g, ItemControl control, Rectangle r)
        {
            Color back = Color.Empty;
            if (control.PressedItem == this) back = ItemControl.PressedColor;
            else if (control.HotItem == this && Enabled) back = ItemControl.HotColor;
            else if (isChecked) back = ItemControl.CheckedColor;
            if (back.IsEmpty) return;
            using (SolidBrush brush = new SolidBrush(back))
            using (Pen pen = new Pen(ItemControl.EdgeColor))
            {
                g.FillRectangle(brush, r);
                g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
        }

        internal static void DrawImage(Graphics g, Image image, Rectangle bounds, bool enabled)
        {
            if (enabled)
            {
                g.DrawImage(image, bounds);
                return;
            }
            // A disabled image is drawn here at 40% opacity with its colours kept, because the
            // matrix only scales alpha. DotNetBar instead shows the button's DisabledImage, or a
            // grey version it makes from Image when none is set.
            using (ImageAttributes faded = new ImageAttributes())
            {
                ColorMatrix matrix = new ColorMatrix { Matrix33 = 0.4f };
                faded.SetColorMatrix(matrix);
                g.DrawImage(image, bounds, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, faded);
            }
        }

        /// <summary>
        /// A small triangle centred on the point, pointing down (or right).
        /// </summary>
        internal static void DrawArrow(Graphics g, Point centre, bool right, Color color)
        {
            Point[] points = right
                ? new[] { new Point(centre.X - 2, centre.Y - 4), new Point(centre.X + 2, centre.Y), new Point(centre.X - 2, centre.Y + 4) }
                : new[] { new Point(centre.X - 4, centre.Y - 2), new Point(centre.X + 4, centre.Y - 2), new Point(centre.X, centre.Y + 2) };
            using (SolidBrush brush = new SolidBrush(color))
            {
                SmoothingMode mode = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillPolygon(brush, points);
                g.SmoothingMode = mode;
            }
        }

        internal override void OnMouseClick(ItemControl control, Point point)
        {
            if (HasDropDown && (!SplitButton || InExpandPart(point)))
            {
                ItemPopup.Open(this, control);
                return;
            }
            base.OnMouseClick(control, point);
        }

        private bool InExpandPart(Point point)
        {
            Rectangle r = DisplayRectangle;
            return IsTile ? point.Y >= r.Bottom - 12 : point.X >= r.Right - SubItemsExpandWidth;
        }
    }

    public class ShortcutsCollection : Collection<eShortcut>
    {
    }

    /// <summary>
    /// The ribbon's file button. A click shows the backstage (BackstageTab) below the tab strip,
    /// or, without one, its SubItems as a menu.
    /// </summary>
    public class ApplicationButton : ButtonItem
    {
        /// <summary>
        /// In this stub the file button is always filled with this fixed green (darker while
        /// pressed or while the backstage shows, lighter when hot) and its text is drawn in white.
        /// DotNetBar instead takes the application button's colours from the ribbon's style and
        /// colour table.
        /// </summary>
        private static readonly Color FileColor = Color.FromArgb(46, 125, 50);

        public SuperTabControl BackstageTab { get; set; }

        internal bool BackstageShown
        {
            get { return BackstageTab != null && BackstageTab.Visible; }
        }

        public override void ClosePopup()
        {
            if (BackstageTab != null)
            {
                BackstageTab.Visible = false;
                Invalidate();
            }
            base.ClosePopup();
        }

        internal override void OnMouseClick(ItemControl control, Point point)
        {
            if (BackstageTab == null)
            {
                base.OnMouseClick(control, point);
                return;
            }
            ItemPopup.CloseAll();
            if (BackstageShown)
            {
                ClosePopup();
                return;
            }
            ShowBackstage(control);
            RaiseClick();
        }

        /// <summary>
        /// Lays the backstage over its parent from the bottom of the ribbon's tab strip down.
        /// </summary>
        private void ShowBackstage(ItemControl control)
        {
            Control parent = BackstageTab.Parent;
            if (parent != null)
            {
                int top = parent.PointToClient(control.PointToScreen(new Point(0, DisplayRectangle.Bottom))).Y;
                top = Math.Max(0, top);
                BackstageTab.Bounds = new Rectangle(0, top, parent.ClientSize.Width, Math.Max(0, parent.ClientSize.Height - top));
            }
            BackstageTab.Visible = true;
            BackstageTab.BringToFront();
            Invalidate();
        }

        internal override void Paint(Graphics g, ItemControl control)
        {
            Rectangle r = DisplayRectangle;
            Color back = BackstageShown || control.PressedItem == this ? ControlPaint.Dark(FileColor) : control.HotItem == this ? ControlPaint.Light(FileColor) : FileColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, r);
            }
            TextRenderer.DrawText(g, Markup.ToPlain(Text), control.Font, r, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        internal override Size Measure(ItemControl control)
        {
            Size textSize = TextRenderer.MeasureText(Markup.ToPlain(Text), ItemControl.FontOf(control));
            return new Size(Math.Max(56, textSize.Width + 24), Math.Max(24, textSize.Height + 8));
        }
    }
}
