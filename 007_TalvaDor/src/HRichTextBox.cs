/*
 * Borderless rich text box that draws its own rectangular border after each paint message,
 * choosing the pen from its enabled, read-only and hover state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
	public class HRichTextBox : RichTextBox
	{
		public const Int32 WM_PAINT = 0x000F;
		private bool _isHovered;

		public HRichTextBox()
		{
			Font = HUtils.HControlsFont;
			BorderStyle = BorderStyle.None;
		}

		// Specifies the control window procedure
		protected override void WndProc(ref Message m)
		{
			// The base paints first, so the border is drawn on top of the text.
			base.WndProc(ref m);

			if (m.Msg == WM_PAINT)
			{
				// Draw a border around the control.
				using (Graphics g = Graphics.FromHwnd(Handle))
				{
					// Disabled or read-only boxes get the disabled pen whether hovered or not.
					if (Enabled && (ReadOnly == false))
					{
						if (_isHovered)
						{
							// Subtracting BorderWidth keeps the right and bottom edges inside the
							// client area.
							g.DrawRectangle(HUtils.ButtonHoverBorderPen, ClientRectangle.X, ClientRectangle.Y,
								ClientRectangle.Width - HUtils.BorderWidth, ClientRectangle.Height - HUtils.BorderWidth);
						}
						else
						{
							g.DrawRectangle(HUtils.TextBoxBorderPen, ClientRectangle.X, ClientRectangle.Y,
								ClientRectangle.Width - HUtils.BorderWidth, ClientRectangle.Height - HUtils.BorderWidth);
						}
					}
					else
					{
						g.DrawRectangle(HUtils.ButtonDisabledBorderPen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - HUtils.BorderWidth, ClientRectangle.Height - HUtils.BorderWidth);
					}
				}
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_isHovered = false;
			// Invalidate forces a WM_PAINT, so the border is redrawn with the pen for the new
			// hover state.
			Invalidate();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			_isHovered = true;
			Invalidate();
		}
	}
}
