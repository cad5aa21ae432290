using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>Vertical Line</summary>
    public class VerticalLine : PanelDoubleBuffer
    {
        /// <summary>Initializes a new instance of the <see cref="VerticalLine" /> class.</summary>
        public VerticalLine()
        {
            // The width is fixed at 2 pixels, and OnResize applies it again on every resize.
            Width = 2;
        }

        /// <summary>Raises the <see cref="E:System.Windows.Forms.Control.Paint" /> event.</summary>
        /// <param name="e">The <see cref="T:System.Windows.Forms.PaintEventArgs" /> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            var rec = e.ClipRectangle;
            var grfx = e.Graphics;

            var pen = new Pen(SystemColors.ControlDark);
            grfx.DrawLine(pen, rec.X, rec.Y, rec.X, rec.Y + rec.Height - 1);
            pen = new Pen(Color.White);
            grfx.DrawLine(pen, rec.X + rec.Width - 1, rec.Y, rec.X + rec.Width - 1, rec.Y + rec.Height - 1);
        }

        /// <summary>Raises the <see cref="E:System.Windows.Forms.Control.Resize" /> event.</summary>
        /// <param name="eventargs">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnResize(System.EventArgs eventargs)
        {
            // Whatever width layout asks for, the control stays 2 pixels wide.
            Width = 2;
            base.OnResize(eventargs);
        }
    }
}
