using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Flat combo box in the shared font that draws its own one-pixel frame in BorderColor, or in
	/// the hover or disabled color.
	/// </summary>
	public class HComboBox : ComboBox
	{
		public const int WM_PAINT = 0x000F;
		private bool _isHovered;

		public Color BorderColor { get; set; } = HUtils.ComboBoxEnabledBorderPen.Color;

		public HComboBox()
		{
			Font = HUtils.HControlsFont;
			FlatStyle = FlatStyle.Flat;
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == WM_PAINT)
			{
				Color color = !Enabled ? HUtils.ButtonDisabledBorderPen.Color : _isHovered ? HUtils.ButtonHoverBorderPen.Color : BorderColor;
				using (Graphics g = Graphics.FromHwnd(Handle))
				using (var pen = new Pen(color, HUtils.BorderWidth))
				{
					g.DrawRectangle(pen, 0, 0, Width - HUtils.BorderWidth, Height - HUtils.BorderWidth);
				}
			}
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
