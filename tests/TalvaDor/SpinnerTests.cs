using System.Windows.Forms;
using TalvaDor;
using Xunit;

namespace TalvaDorTests
{
	public class SpinnerTests
	{
		[Fact]
		public void TwoDigitSpinnerWrapsAroundAndRejectsOutOfRangeText()
		{
			Ui.Run(() =>
			{
				var minutes = new HDatePickerNumericUpAndDown { MinValue = 0, MaxValue = 59, Validator = v => v >= 0 && v <= 59 };
				int typed = -1;
				minutes.OnValueChangedByKeyboardInput += v => typed = (int)v;
				minutes.Value = 58;
				Ui.Show(minutes);
				var box = Ui.Find<HTextBox>(minutes);

				Ui.Click(minutes.incrementButton);
				Assert.Equal("59", box.Text);
				Ui.Click(minutes.incrementButton);
				Assert.Equal(0, minutes.Value);
				Assert.Equal("00", box.Text);
				Ui.Click(minutes.decrementButton);
				Assert.Equal(59, minutes.Value);
				Ui.Key(box, Keys.Up);
				Assert.Equal(0, minutes.Value);

				Ui.Type(box, "7");
				Assert.Equal(7, typed);
				Assert.Equal("07", box.Text);
				box.Text = "75";
				Assert.Equal(7, minutes.Value);
				Assert.Equal("07", box.Text);
			});
		}
	}
}
