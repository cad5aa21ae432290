using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Tools
{
    /// <summary>
    /// The search box of a board. It becomes Activated when the user enters it or types in it,
    /// and then draws its outline in the board's colour; the owner deactivates it.
    /// </summary>
    public class SearchBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private readonly Color m_OutlineColor;
        private bool m_Activated;

        public SearchBox(Color outlineColor)
        {
            m_OutlineColor = outlineColor;
            BorderStyle = BorderStyle.FixedSingle;
            Font = new Font("Microsoft Sans Serif", 9.75F);
        }

        public bool Activated
        {
            get { return m_Activated; }
            set
            {
                m_Activated = value;
                Invalidate();
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Activated = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text.Length > 0)
            {
                m_Activated = true;
            }
            base.OnTextChanged(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && m_Activated)
            {
                using (Graphics g = CreateGraphics())
                using (Pen pen = new Pen(m_OutlineColor, 2))
                {
                    g.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
                }
            }
        }
    }
}
