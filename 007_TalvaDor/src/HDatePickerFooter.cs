using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Bottom bar of the date picker pop-up: Today, and Time when the time editor is allowed.
	/// </summary>
	public class HDatePickerFooter : UserControl
	{
		public readonly HButton buttonToday = new HButton { Text = "Today", Size = new Size(75, 23) };
		public readonly HButton buttonTime = new HButton { Text = "Time", Size = new Size(75, 23) };

		public HDatePickerFooter()
		{
			BackColor = Color.White;
			Height = 30;
			Controls.Add(buttonToday);
			Controls.Add(buttonTime);
			SetButtons(false);
		}

		/// <summary>
		/// Shows Time only when the time editor is allowed; the visible buttons are centred.
		/// </summary>
		public void SetButtons(bool isTimeEditorAllowed)
		{
			buttonTime.Visible = isTimeEditorAllowed;
			LayoutButtons();
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			LayoutButtons();
		}

		private void LayoutButtons()
		{
			int top = (Height - buttonToday.Height) / 2;
			if (buttonTime.Visible)
			{
				buttonToday.Location = new Point(Width / 2 - buttonToday.Width - 4, top);
				buttonTime.Location = new Point(Width / 2 + 4, top);
			}
			else
			{
				buttonToday.Location = new Point((Width - buttonToday.Width) / 2, top);
			}
		}
	}
}
