using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor.Unify.List
{
	public abstract class AbstractRow : UserControl
	{
	}

	/// <summary>
	/// The column header of a ListControl, with the colors its column labels take normally and
	/// under the mouse.
	/// </summary>
	public abstract class AbstractHeaderRow : UserControl
	{
		protected readonly Color BackgroundColor_Normal = Color.White;
		protected readonly Color BackgroundColor_Hovered = HUtils.ButtonHoverBackroundColor;
	}
}
