using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.Subscriptions
{
    /// <summary>
    /// A white layer laid over a locked view: with Opacity 0 the view shows through, with 1 it is
    /// hidden. It takes the clicks meant for the view below.
    /// </summary>
    public class TransparentControl : Control
    {
        private double m_Opacity = 0.5;

        public TransparentControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
        }

        public double Opacity
        {
            get { return m_Opacity; }
            set
            {
                m_Opacity = Math.Max(0, Math.Min(1, value));
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb((int)(m_Opacity * 255), Color.White)))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
