// Stands in for DevComponents DotNetBar.Controls: TextBoxX (a text box with a border style and a
// back colour while disabled), ComboBoxEx (a combo box that sizes and draws ComboItems) and
// WarningBox (a strip showing a warning text).
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private Color enabledBackColor = Color.Empty;

        public ElementStyle Border { get; } = new ElementStyle();

        /// <summary>
        /// The back colour while the box is disabled; empty keeps BackColor.
        /// </summary>
        public Color DisabledBackColor { get; set; } = Color.Empty;

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            if (!Enabled && !DisabledBackColor.IsEmpty)
            {
                enabledBackColor = BackColor;
                BackColor = DisabledBackColor;
            }
            else if (Enabled && !enabledBackColor.IsEmpty)
            {
                BackColor = enabledBackColor;
                enabledBackColor = Color.Empty;
            }
            base.OnEnabledChanged(e);
        }
    }

    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// The size of an item's row when DrawMode is OwnerDrawVariable.
        /// </summary>
        protected virtual Size GetComboItemSize(ComboItem item, Graphics g)
        {
            Size size = TextRenderer.MeasureText(g, item.Text, Font);
            return new Size(size.Width + 4, size.Height + 2);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            ComboItem item = e.Index >= 0 && e.Index < Items.Count ? Items[e.Index] as ComboItem : null;
            if (item != null)
            {
                Size size = GetComboItemSize(item, e.Graphics);
                e.ItemWidth = size.Width;
                e.ItemHeight = size.Height;
            }
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= Items.Count) return;
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.DrawFocusRectangle();
        }
    }

    public class WarningBox : Control
    {
        public WarningBox()
        {
            BackColor = Color.FromArgb(255, 244, 206);
            Height = 32;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Unlike DotNetBar's WarningBox, which can also show an image, an options button and a
        /// close button, this stub paints only the text, cut with an ellipsis when too long, and a
        /// line along the bottom edge.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Markup.ToPlain(Text), Font, Rectangle.Inflate(ClientRectangle, -8, 0), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            using (Pen pen = new Pen(Color.FromArgb(230, 200, 120)))
            {
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }
        }
    }
}
