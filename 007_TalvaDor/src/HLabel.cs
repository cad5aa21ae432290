/*
 * Label with the shared control font that, when LetMouseEventsPassThrough is set, answers hit
 * tests as transparent so mouse input goes to the window beneath.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace TalvaDor
{
	public class HLabel : Label
	{
		public bool LetMouseEventsPassThrough;

		public HLabel()
		{
			Font = HUtils.HControlsFont;
		}

		//remove mouse pointer events
		protected override void WndProc(ref Message message)
		{
			if (!LetMouseEventsPassThrough)
			{
				base.WndProc(ref message);
			}
			else
			{
				//WM_NCHITTEST (answered with HTTRANSPARENT)
				if (message.Msg == 0x0084)
				{
					message.Result = (IntPtr)(-1);
				}
				else
				{
					base.WndProc(ref message);
				}
			}
		}
	}
}
