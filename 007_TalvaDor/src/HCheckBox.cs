/*
 * A check box that takes HUtils.HControlsFont when created.
 */
using System.Windows.Forms;

namespace TalvaDor
{
	public class HCheckBox : CheckBox
	{
		public HCheckBox()
		{
			Font = HUtils.HControlsFont;
		}
	}
}
