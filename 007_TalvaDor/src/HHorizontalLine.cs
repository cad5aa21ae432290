/*
 * Panel whose paint fills its whole client area with a shared disabled-button brush.
 */
using System.Windows.Forms;

namespace TalvaDor
{
    public class HHorizontalLine:Panel
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(HUtils.ButtonDisabledBackgroundBrush, ClientRectangle);
        }

    }
}
