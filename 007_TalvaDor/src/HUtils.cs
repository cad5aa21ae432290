using System.Drawing;

namespace TalvaDor
{
	/// <summary>
	/// Shared look of the H controls: the control font, the colors, brushes and pens of the flat
	/// style, and the arrow and image placement helpers.
	/// </summary>
	public static class HUtils
	{
		public const int BorderWidth = 1;

		public static readonly Font HControlsFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);

		public static readonly Color ForeColorHeaderButton = Color.FromArgb(96, 96, 96);
		public static readonly Color ButtonHoverBackroundColor = Color.FromArgb(229, 241, 251);
		public static readonly Color RadioButtonEnabledColor = Color.FromArgb(51, 51, 51);
		public static readonly Color RadioButtonDisabledTextColor = Color.FromArgb(160, 160, 160);

		public static readonly Brush WhitheBrush = new SolidBrush(Color.White);
		public static readonly Brush ButtonEnabledBackgroundBrush = new SolidBrush(Color.FromArgb(237, 237, 237));
		public static readonly Brush ButtonHoverBackroundBrush = new SolidBrush(ButtonHoverBackroundColor);
		public static readonly Brush ButtonDisabledBackgroundBrush = new SolidBrush(Color.FromArgb(244, 244, 244));
		public static readonly Brush ButtonDisabledBackgroundBrushForImage = new SolidBrush(Color.FromArgb(160, 244, 244, 244));
		public static readonly Brush DatePickerDisabledBrush = new SolidBrush(Color.FromArgb(240, 240, 240));
		public static readonly Brush RadioButtonEnabledBrush = new SolidBrush(RadioButtonEnabledColor);
		public static readonly Brush RadioButtonHoverBrush = new SolidBrush(Color.FromArgb(0, 120, 215));
		public static readonly Brush RadioButtonDisabledBrush = new SolidBrush(RadioButtonDisabledTextColor);

		public static readonly Pen ButtonEnabledBorderPen = new Pen(Color.FromArgb(172, 172, 172), BorderWidth);
		public static readonly Pen ButtonHoverBorderPen = new Pen(Color.FromArgb(0, 120, 215), BorderWidth);
		public static readonly Pen ButtonDisabledBorderPen = new Pen(Color.FromArgb(204, 204, 204), BorderWidth);
		public static readonly Pen ComboBoxEnabledBorderPen = new Pen(Color.FromArgb(172, 172, 172), BorderWidth);
		public static readonly Pen TextBoxBorderPen = new Pen(Color.FromArgb(171, 173, 179), BorderWidth);
		public static readonly Pen RadioButtonEnabledPen = new Pen(RadioButtonEnabledColor, BorderWidth);
		public static readonly Pen RadioButtonHoverPen = new Pen(Color.FromArgb(0, 120, 215), BorderWidth);
		internal static readonly Pen ArrowPen = new Pen(ForeColorHeaderButton, BorderWidth);
		public static readonly Pen RadioButtonDisabledPen = new Pen(RadioButtonDisabledTextColor, BorderWidth);

		/// <summary>
		/// Fills a small down-pointing triangle (7 x 4) in the pen's color at the centre of rect.
		/// </summary>
		public static void PaintDownArrow(Rectangle rect, Graphics graphics, Pen pen)
		{
			int x = rect.X + (rect.Width - 7) / 2;
			int y = rect.Y + (rect.Height - 4) / 2;
			using (var brush = new SolidBrush(pen.Color))
			{
				graphics.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
			}
		}

		/// <summary>
		/// Top-left point that centres an image of imageSize in rect.
		/// </summary>
		public static Point GetImagePositionForButton(Rectangle rect, Size imageSize)
		{
			return new Point(rect.X + (rect.Width - imageSize.Width) / 2, rect.Y + (rect.Height - imageSize.Height) / 2);
		}

		/// <summary>
		/// Paints the frame of a combo-like control over its face: the border (hover, enabled or
		/// disabled pen) and a down arrow in the buttonWidth wide area at the right.
		/// </summary>
		public static void PaintFlatControl(Graphics graphics, int buttonWidth, int width, int height, bool enabled, bool hovered, Color backColor)
		{
			var buttonRect = new Rectangle(width - buttonWidth - BorderWidth, BorderWidth, buttonWidth, height - 2 * BorderWidth);
			using (var back = new SolidBrush(enabled ? backColor : Color.FromArgb(244, 244, 244)))
			{
				graphics.FillRectangle(back, buttonRect);
			}
			Pen border = !enabled ? ButtonDisabledBorderPen : hovered ? ButtonHoverBorderPen : ComboBoxEnabledBorderPen;
			graphics.DrawRectangle(border, 0, 0, width - BorderWidth, height - BorderWidth);
			PaintDownArrow(buttonRect, graphics, enabled ? ArrowPen : ButtonDisabledBorderPen);
		}
	}
}
