/*
 * List box using the shared control font and a single-line border.
 */
using System.Windows.Forms;

namespace TalvaDor
{
	public class HListBox : ListBox
	{
		public HListBox()
		{
			Font = HUtils.HControlsFont;
			BorderStyle = BorderStyle.FixedSingle;
		}
	}
}
