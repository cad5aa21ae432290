/*
 * Paints the whole face itself and repaints on mouse enter and leave, tracking hover in a single
 * flag.
 */
using System;
using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// The arrow button that opens a drop-down: a flat face (hover, enabled or disabled) with a
	/// down arrow in the middle.
	/// </summary>
	public class HDropDownButton : Button
	{
		private bool _isHovered;

		public HDropDownButton()
		{
			// UserPaint with all painting in WM_PAINT hands the full face to OnPaint. Double
			// buffering avoids flicker on each repaint.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			// Not selectable, so the button does not take focus when clicked.
			SetStyle(ControlStyles.Selectable, false);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			var g = e.Graphics;
			if (!Enabled)
			{
				g.FillRectangle(HUtils.ButtonDisabledBackgroundBrush, ClientRectangle);
				HUtils.PaintDownArrow(ClientRectangle, g, HUtils.ButtonDisabledBorderPen);
				return;
			}
			g.FillRectangle(_isHovered ? HUtils.ButtonHoverBackroundBrush : HUtils.WhitheBrush, ClientRectangle);
			if (_isHovered)
			{
				// Width and height less the border width keep the right and bottom edges of the
				// outline inside the control.
				g.DrawRectangle(HUtils.ButtonHoverBorderPen, 0, 0, Width - HUtils.BorderWidth, Height - HUtils.BorderWidth);
			}
			HUtils.PaintDownArrow(ClientRectangle, g, HUtils.ArrowPen);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			_isHovered = true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_isHovered = false;
			Invalidate();
		}
	}
}
