using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Check box in the shared control font.
	/// </summary>
	public class HCheckBox : CheckBox
	{
		public HCheckBox()
		{
			Font = HUtils.HControlsFont;
		}
	}
}
