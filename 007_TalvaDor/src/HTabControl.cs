using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Tab control in the shared font; SetStyle gives it flat, owner-drawn tabs and white pages.
	/// </summary>
	public class HTabControl : TabControl
	{
		public HTabControl()
		{
			Font = HUtils.HControlsFont;
		}

		public void SetStyle()
		{
			DrawMode = TabDrawMode.OwnerDrawFixed;
			foreach (TabPage page in TabPages)
			{
				page.BackColor = Color.White;
			}
			Invalidate();
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			bool selected = e.Index == SelectedIndex;
			e.Graphics.FillRectangle(selected ? HUtils.WhitheBrush : HUtils.ButtonEnabledBackgroundBrush, e.Bounds);
			TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, selected ? Color.Black : HUtils.ForeColorHeaderButton);
			base.OnDrawItem(e);
		}
	}
}
