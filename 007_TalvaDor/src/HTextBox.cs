using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Text box in the shared control font with a single-line border.
	/// </summary>
	public class HTextBox : TextBox
	{
		public HTextBox()
		{
			Font = HUtils.HControlsFont;
			BorderStyle = BorderStyle.FixedSingle;
		}
	}
}
