using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Content of the date picker drop-down: header, calendar, the time editor (hidden until
	/// toggled) and footer.
	/// </summary>
	public class HDatePickerPopUp : UserControl
	{
		public readonly HDatePickerHeader datePickerHeader = new HDatePickerHeader { Dock = DockStyle.Top };
		public readonly HCalendar calendar = new HCalendar { Dock = DockStyle.Fill };
		public readonly HTimeEditor timeEditor = new HTimeEditor { Dock = DockStyle.Bottom, Visible = false };
		public readonly HDatePickerFooter datePickerFooter = new HDatePickerFooter { Dock = DockStyle.Bottom };

		private bool m_IsTimeEditorShown;

		public HDatePickerPopUp()
		{
			BackColor = Color.White;
			BorderStyle = BorderStyle.FixedSingle;
			Controls.Add(calendar);
			Controls.Add(timeEditor);
			Controls.Add(datePickerFooter);
			Controls.Add(datePickerHeader);
		}

		/// <summary>
		/// Shows or hides the time editor; the pop-up grows or shrinks by its height.
		/// </summary>
		public void ToggleTimeEditor()
		{
			m_IsTimeEditorShown = !m_IsTimeEditorShown;
			timeEditor.Visible = m_IsTimeEditorShown;
			Height += m_IsTimeEditorShown ? timeEditor.Height : -timeEditor.Height;
		}
	}
}
