/*
 * Draws a vertical list of legend lines, each a bordered colour square followed by its text.
 * SetTeamMemberPlannerLegend fills the entries, and OnPaint draws everything, so with no entries
 * only the background is painted.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls.WorkSchedule
{
    /// <summary>
    /// A legend beside a view: a colour swatch and its meaning per line.
    /// </summary>
    public class ViewLegendControl : UserControl
    {
        /// <summary>
        /// Each entry gets a 22-pixel row, and the 12-pixel swatch is centred in it: (22 - 12) / 2
        /// = 5 pixels of space above it.
        /// </summary>
        private const int LineHeight = 22;
        private const int SwatchSize = 12;
        private readonly List<KeyValuePair<Color, string>> m_Entries = new List<KeyValuePair<Color, string>>();

        public ViewLegendControl()
        {
            // UserPaint, AllPaintingInWmPaint and double buffering make the control draw itself in
            // one buffered pass whenever Invalidate asks for a repaint.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Font = new Font("Microsoft Sans Serif", 8.25F);
        }

        /// <summary>
        /// The entries of the team member planner: assigned work, overallocated work and
        /// non-working time.
        /// </summary>
        public void SetTeamMemberPlannerLegend()
        {
            // Clearing first makes the call replace the entries rather than append to them, so
            // calling it twice still gives three lines.
            m_Entries.Clear();
            m_Entries.Add(new KeyValuePair<Color, string>(Color.FromArgb(49, 117, 41), Global.lang.ValueForKey("kTeamMemberPlanner_Legend_Assigned")));
            m_Entries.Add(new KeyValuePair<Color, string>(Color.Red, Global.lang.ValueForKey("kTeamMemberPlanner_Legend_Overallocated")));
            m_Entries.Add(new KeyValuePair<Color, string>(Color.LightGray, Global.lang.ValueForKey("kTeamMemberPlanner_Legend_NonWorkingTime")));
            // Queues a repaint so the new lines appear.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Rows start 4 pixels from the top, so the first swatch is at y = 4 + 5 = 9.
            int y = 4;
            foreach (KeyValuePair<Color, string> entry in m_Entries)
            {
                Rectangle swatch = new Rectangle(4, y + (LineHeight - SwatchSize) / 2, SwatchSize, SwatchSize);
                using (SolidBrush brush = new SolidBrush(entry.Key))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Gray, swatch);
                // The swatch's right edge is 4 + 12 = 16, so text starts at 22 and is Width - 26
                // wide, ending 4 pixels from the right edge. Text that is too long is cut with an
                // ellipsis.
                Rectangle textRect = new Rectangle(swatch.Right + 6, y, Width - swatch.Right - 10, LineHeight);
                TextRenderer.DrawText(e.Graphics, entry.Value, Font, textRect, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                y += LineHeight;
            }
        }
    }
}
