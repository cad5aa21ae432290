/*
 * Button that cannot take focus and draws a down arrow over the base painting with the shared
 * enabled border pen.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace TalvaDor
{
	public class HNoSelectableButton : System.Windows.Forms.Button
	{
		public HNoSelectableButton()
		{
			//prohibiting to be focused
			SetStyle(ControlStyles.Selectable, false);
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			HUtils.PaintDownArrow(ClientRectangle, pevent.Graphics, HUtils.ButtonEnabledBorderPen);
		}
	}
}
