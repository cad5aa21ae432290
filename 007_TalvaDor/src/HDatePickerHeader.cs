/*
 * Builds the 28-pixel header from a centered bold label and two borderless 30-pixel arrow buttons.
 * All three are public fields for the owning picker to use.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
	/// <summary>
	/// Top bar of the date picker pop-up: month and year between the previous and next month arrows.
	/// </summary>
	public class HDatePickerHeader : UserControl
	{
		public readonly HButton buttonLeftArrow = NewArrow("◄", DockStyle.Left);
		public readonly HButton buttonRightArrow = NewArrow("►", DockStyle.Right);
		public readonly Label labelMonthAndYear = new Label
		{
			Dock = DockStyle.Fill,
			TextAlign = ContentAlignment.MiddleCenter,
			Font = new Font(HUtils.HControlsFont, FontStyle.Bold),
			ForeColor = HUtils.ForeColorHeaderButton
		};

		public HDatePickerHeader()
		{
			BackColor = Color.White;
			Height = 28;
			// The Fill label is added first, so docking places it last and it takes only the width
			// the two arrows leave.
			Controls.Add(labelMonthAndYear);
			Controls.Add(buttonLeftArrow);
			Controls.Add(buttonRightArrow);
		}

		private static HButton NewArrow(string text, DockStyle dock)
		{
			var button = new HButton { Text = text, Dock = dock, Width = 30, BackColor = Color.White, ForeColor = HUtils.ForeColorHeaderButton };
			button.FlatAppearance.BorderSize = 0;
			return button;
		}
	}
}
