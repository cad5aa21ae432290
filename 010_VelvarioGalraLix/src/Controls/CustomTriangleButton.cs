using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// The narrow drop-down arrow beside a popover button. While hovered it repaints its parent,
    /// so the paired button lights up with it.
    /// </summary>
    public class CustomTriangleButton : Button
    {
        private static Color HoverCustomColor = Color.FromArgb(75, 215, 223, 215);
        private bool _isHovered;

        public CustomTriangleButton()
        {
            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            UseVisualStyleBackColor = false;
            BackColor = SystemColors.ControlLightLight;
            TabStop = false;
        }

        public bool IsHovered
        {
            get { return _isHovered; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (var b = new SolidBrush(_isHovered ? HoverCustomColor : BackColor))
            {
                g.FillRectangle(b, ClientRectangle);
            }

            // A 7 x 4 triangle pointing down, centred in the button.
            int x = (Width - 7) / 2;
            int y = (Height - 4) / 2;
            Point[] triangle = { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) };
            g.FillPolygon(Enabled ? Brushes.Black : Brushes.Gray, triangle);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _isHovered = true;
            Parent?.Invalidate(true);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _isHovered = false;
            Parent?.Invalidate(true);
            base.OnMouseLeave(e);
        }
    }
}
