using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Flat button in the shared font and colors; the hover and pressed faces come from
	/// FlatAppearance, so callers may restyle it like any flat button.
	/// </summary>
	public class HButton : Button
	{
		public HButton()
		{
			Font = HUtils.HControlsFont;
			FlatStyle = FlatStyle.Flat;
			BackColor = Color.FromArgb(237, 237, 237);
			FlatAppearance.BorderColor = HUtils.ButtonEnabledBorderPen.Color;
			FlatAppearance.MouseOverBackColor = HUtils.ButtonHoverBackroundColor;
			UseVisualStyleBackColor = false;
		}
	}
}
