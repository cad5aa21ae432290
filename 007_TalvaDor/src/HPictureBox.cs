/*
 * Picture box that can ignore clicks not made with the left mouse button, and can answer hit tests
 * as transparent so mouse input reaches the window beneath.
 */
using System;
using System.Windows.Forms;

namespace TalvaDor
{
	public class HPictureBox : PictureBox
	{
		public bool LetMouseEventsPassThrough;
		public bool ClickOnlyByLeftMouseButton;

		protected override void OnClick(EventArgs e)
		{
			if (ClickOnlyByLeftMouseButton)
			{
				// Click arguments that are not MouseEventArgs also fail this test and are dropped.
				if ((e as MouseEventArgs)?.Button != MouseButtons.Left)
				{
					return;
				}
			}
			
			base.OnClick(e);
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
