/*
 * A text box with HUtils.HControlsFont and a single fixed border.
 */
using System.Windows.Forms;

namespace TalvaDor
{
	public class HTextBox : TextBox
	{
		public HTextBox()
		{
			Font = HUtils.HControlsFont;
			BorderStyle = BorderStyle.FixedSingle;
		}
	}
}
