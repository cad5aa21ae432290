/*
 * Shows several styled controls together and checks their behaviour and look. Looks are checked by
 * reading single pixels from an off-screen render of each control. Selectability, radio checking
 * and a picture box that counts only left clicks are tested alongside the colours.
 */
using System.Drawing;
using System.Windows.Forms;
using TalvaDor;
using Xunit;

namespace TalvaDorTests
{
	public class StyledControlTests
	{
		/// <summary>
		/// Renders the control into a bitmap of its own size and reads one pixel. The coordinates
		/// must lie within Width and Height or GetPixel throws.
		/// </summary>
		private static Color Pixel(Control c, int x, int y)
		{
			using (var bmp = new Bitmap(c.Width, c.Height))
			{
				c.DrawToBitmap(bmp, new Rectangle(Point.Empty, c.Size));
				return bmp.GetPixel(x, y);
			}
		}

		[Fact]
		public void StyledControlsShowInTheSharedLook()
		{
			Ui.Run(() =>
			{
				var dayLabel = new HLabelWithPosition { Text = "14", Location = new Point(10, 40), RowIndex = 2, ColumnIndex = 3 };
				var radio = new HRadioButton { Text = "Daily", Location = new Point(10, 70), Size = new Size(100, 20) };
				var line = new HHorizontalLine { Location = new Point(10, 100), Size = new Size(200, 2) };
				var arrow = new HNoSelectableButton { Location = new Point(10, 110), Size = new Size(20, 20) };
				var picture = new HPictureBox { Location = new Point(40, 110), Size = new Size(16, 16), ClickOnlyByLeftMouseButton = true };
				Ui.Show(dayLabel, radio, line, arrow, picture);
				// The day label can take focus, while the arrow button is built to be
				// unselectable.
				Assert.True(dayLabel.CanSelect);
				Assert.False(arrow.CanSelect);

				Ui.Click(radio);
				Assert.True(radio.Checked);
				// Pixel (6, 6) of the checked radio must match the shared enabled colour, the
				// line's middle pixel a fixed light grey, and the arrow's pixel (9, 9) the enabled
				// border pen colour.
				Assert.Equal(HUtils.RadioButtonEnabledColor.ToArgb(), Pixel(radio, 6, 6).ToArgb());
				Assert.Equal(Color.FromArgb(244, 244, 244).ToArgb(), Pixel(line, 100, 1).ToArgb());
				Assert.Equal(HUtils.ButtonEnabledBorderPen.Color.ToArgb(), Pixel(arrow, 9, 9).ToArgb());

				int clicks = 0;
				picture.Click += (s, e) => clicks++;
				// The right click is ignored because ClickOnlyByLeftMouseButton is set, so only
				// the left click is counted.
				Ui.Click(picture, MouseButtons.Right);
				Ui.Click(picture);
				Assert.Equal(1, clicks);
			});
		}
	}
}
