using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Panel painted through a back buffer, so redrawing it and its children does not flicker.
	/// </summary>
	public class HPanelDoubleBuffer : Panel
	{
		public HPanelDoubleBuffer()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			DoubleBuffered = true;
		}
	}
}
