/*
 * Exercises the spinner controls for duration, lag, units, percent complete, a plain number and a
 * two-digit date part. Each test builds a control and shows it. It then either types into the
 * inner text box or sets Text and leaves. Next it clicks the ▲ or ▼ button and checks Amount and
 * the reformatted Text. Invalid input is expected to keep the previous Amount. Some controls
 * report invalid input through a message box, whose label text a handler captures. The English
 * model file supplies unit names and messages.
 */
using System;
using System.Windows.Forms;
using GalraLix.Tests.Model;
using TalvaDor;
using ValdeTra.Mpp;
using Xunit;

namespace TalvaDorTests
{
	public class SpinnerTests
	{
		/// <summary>
		/// Buttons are told apart only by their arrow text, so a change to those glyphs breaks
		/// every stepping test here.
		/// </summary>
		private static HButton Up(Control c) => Ui.Find<HButton>(c, b => b.Text == "▲");
		private static HButton Down(Control c) => Ui.Find<HButton>(c, b => b.Text == "▼");

		[Fact]
		public void DurationSpinnerReadsUnitsAndStepsWholeAmounts()
		{
			Ui.Run(() =>
			{
				var duration = new HDurationUpAndDown(new MPPFile("Plan", 0, ModelFiles.English()), "Plan");
				bool changed = false;
				// ValueChanged on the leave event's arguments records whether the typed text
				// changed the amount.
				duration.TextBoxLeave += (s, e) => changed = e.ValueChanged;
				Ui.Show(duration);
				var box = Ui.Find<HTextBox>(duration);

				// No unit yet: a questioned amount is read and left as typed.
				duration.Text = "3?";
				Ui.Leave(duration);
				Assert.Equal(3f, duration.Amount);
				Assert.Equal("3?", duration.Text);

				Ui.Type(box, "2.5 d");
				Assert.True(changed);
				Assert.Equal(2.5f, duration.Amount);
				// Stepping moves to whole amounts: 2.5 goes up to 3, then down to 2 and 1, and the
				// last two down steps both end at 0 rather than going negative. Each time the unit
				// is rewritten as its full singular or plural name.
				Ui.Click(Up(duration));
				Assert.Equal("3 days", duration.Text);
				Ui.Click(Down(duration));
				Ui.Click(Down(duration));
				Assert.Equal("1 day", duration.Text);
				Ui.Click(Down(duration));
				Ui.Click(Down(duration));
				Assert.Equal("0 days", duration.Text);

				// A typed "weeks" with a question mark keeps the amount 2 and the question mark
				// but is shortened to "wks". A bare number typed afterwards then keeps the week
				// unit.
				duration.Text = "2 weeks?";
				duration.ValidateDuration();
				Assert.Equal(2f, duration.Amount);
				Assert.Equal("2 wks?", duration.Text);
				Ui.Type(box, "5");
				Assert.Equal("wk", duration.CurrentDurationUnit.SingularTimeUnit);
			});
		}

		[Fact]
		public void DurationSpinnerReportsBadTextAndKeepsItsValue()
		{
			Ui.Run(() =>
			{
				var duration = new HDurationUpAndDown(new MPPFile("Plan", 0, ModelFiles.English()), "Plan") { Amount = 4 };
				string shown = null;
				Ui.WhenShown<HMessageBox>(box =>
				{
					shown = Ui.Find<Label>(box).Text;
					Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
				});
				// A negative duration fails validation: IsValueValid turns false, Amount keeps the
				// 4 set earlier, and the message shown begins with the invalid-duration text.
				duration.Text = "-2 days";
				duration.ValidateDuration();
				Assert.False(duration.IsValueValid);
				Assert.Equal(4f, duration.Amount);
				Assert.StartsWith("The duration is not valid", shown);
			});
		}

		[Fact]
		public void LagSpinnerGoesBelowZeroAndReadsALead()
		{
			Ui.Run(() =>
			{
				var lag = new HLagUpAndDown(new MPPFile("Plan", 0, ModelFiles.English()));
				Ui.Show(lag);
				// Unlike the duration spinner, the lag spinner accepts a negative amount. One down
				// step from -1.5 is expected to show -3 days.
				Ui.Type(Ui.Find<HTextBox>(lag), "-1.5 days");
				Assert.Equal(-1.5f, lag.Amount);
				Ui.Click(Down(lag));
				Assert.Equal("-3 days", lag.Text);
			});
		}

		[Fact]
		public void UnitsSpinnerStepsWorkByFiftyAndMaterialByHalves()
		{
			Ui.Run(() =>
			{
				var work = new HUnitsUpAndDown(ModelFiles.English());
				// Top = 50 places the second spinner below the first so that both can be shown
				// together.
				var material = new HUnitsUpAndDown("tons", MPPResourceTypeEnum.Material, ModelFiles.English()) { Top = 50 };
				Ui.Show(work, material);

				// Work units are rounded up to a whole percent, 120.4 to 121, and then step on
				// multiples of 50: up to 150, then down to 100.
				Ui.Type(Ui.Find<HTextBox>(work), "120.4%");
				Assert.Equal(121f, work.Amount);
				Ui.Click(Up(work));
				Assert.Equal("150%", work.Text);
				Ui.Click(Down(work));
				Assert.Equal("100%", work.Text);

				// Material units step by halves: 1.2 goes up to 1.5 and down to 1. The given unit
				// label is kept as typed, even for 1.
				Ui.Type(Ui.Find<HTextBox>(material), "1.2 tons");
				Ui.Click(Up(material));
				Assert.Equal("1.5 tons", material.Text);
				Ui.Click(Down(material));
				Assert.Equal("1 tons", material.Text);
			});
		}

		[Fact]
		public void UnitsSpinnerRefusesNegativeAndNonNumericUnits()
		{
			Ui.Run(() =>
			{
				var work = new HUnitsUpAndDown(ModelFiles.English()) { Amount = 100 };
				Ui.Show(work);
				// A negative percentage is refused here without a thrown error, and Amount stays
				// 100.
				Ui.Type(Ui.Find<HTextBox>(work), "-50%");
				Assert.Equal(100f, work.Amount);
				// Inititialize, unlike typing, throws FormatException for text that is not a
				// number.
				var error = Assert.Throws<FormatException>(() => work.Inititialize("lots"));
				Assert.StartsWith("The units are not valid", error.Message);
			});
		}

		[Fact]
		public void CompleteSpinnerStepsByFiveUpToTheMaximum()
		{
			Ui.Run(() =>
			{
				var complete = new HCompleteUpAndDown(ModelFiles.English(), "Plan");
				Ui.Show(complete);
				// Percent complete steps on multiples of 5: 12 goes up to 15 and down to 10. Two
				// up steps from 98 end at 100 and never go above it.
				Ui.Type(Ui.Find<HTextBox>(complete), "12%");
				Ui.Click(Up(complete));
				Assert.Equal("15%", complete.Text);
				Ui.Click(Down(complete));
				Assert.Equal("10%", complete.Text);
				complete.Amount = 98;
				Ui.Click(Up(complete));
				Ui.Click(Up(complete));
				Assert.Equal("100%", complete.Text);
			});
		}

		[Fact]
		public void CompleteSpinnerReportsAValueAboveTheMaximum()
		{
			Ui.Run(() =>
			{
				var complete = new HCompleteUpAndDown(ModelFiles.English(), "Plan") { Amount = 40 };
				string shown = null;
				Ui.WhenShown<HMessageBox>(box =>
				{
					shown = Ui.Find<Label>(box).Text;
					Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
				});
				// 150 is outside the 0 to 100 range, so validation on leave fails, Amount stays 40
				// and the full range message is shown.
				complete.Text = "150";
				Ui.Leave(complete);
				Assert.False(complete.IsValueValid);
				Assert.Equal(40f, complete.Amount);
				Assert.Equal("The % complete is not valid. Type a number from 0 to 100.", shown);
			});
		}

		[Fact]
		public void SimpleSpinnerStaysWithinMinAndMax()
		{
			Ui.Run(() =>
			{
				// Amount 9 with step 2 and maximum 10: an up step would reach 11, past the
				// maximum, so Amount stays 9. A down step gives 7.
				var number = new HSimpleUpAndDown { MinimumAmount = 0, MaximumAmount = 10, IncrementValue = 2 };
				int changes = 0;
				number.ValueChanged += (s, e) => changes++;
				number.Amount = 9;
				Ui.Show(number);
				Ui.Click(Up(number));
				Assert.Equal(9f, number.Amount);
				Ui.Click(Down(number));
				Assert.Equal("7", number.Text);
				// The counter restarts so that only typed changes count. 4.5 is accepted. "four"
				// and 25 (above 10) are refused and the text returns to 4.5, which leaves exactly
				// one change.
				changes = 0;
				Ui.Type(Ui.Find<HTextBox>(number), "4.5");
				Assert.Equal(4.5f, number.Amount);
				Ui.Type(Ui.Find<HTextBox>(number), "four");
				Assert.Equal(4.5f, number.Amount);
				Ui.Type(Ui.Find<HTextBox>(number), "25");
				Assert.Equal(4.5f, number.Amount);
				Assert.Equal("4.5", number.Text);
				Assert.Equal(1, changes);
			});
		}
		[Fact]
		public void TwoDigitSpinnerWrapsAroundAndRejectsOutOfRangeText()
		{
			Ui.Run(() =>
			{
				// The minutes spinner wraps around: 58 goes up to 59, 59 up to 00, and 00 down to
				// 59. The Up key acts like the up button, and the text always has two digits.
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

				// A typed value raises OnValueChangedByKeyboardInput and is padded to two digits.
				// Text the Validator refuses, here 75, is dropped and the last good value, 07, is
				// shown again.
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
