/*
 * Tests the date picker on a shown form, using an English project's date formats. It covers typing
 * a date and leaving the control, the drop-down calendar and time editor, a time-only format, and
 * input that does not parse. Picker builds the control with the project's first date pattern and
 * its editing events hooked up. PopUp finds the calendar inside the tool strip's hosted control.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GalraLix.Tests.Model;
using TalvaDor;
using ValdeTra.Mpp;
using Xunit;

namespace TalvaDorTests
{
	public class DatePickerTests
	{
		private static HDatePicker Picker()
		{
			// The empty project supplies the date patterns and option values that the picker
			// formats with.
			var file = new MPPFile("Plan", 0, ModelFiles.English());
			var picker = new HDatePicker
			{
				MppFile = file,
				Format = file.OptionsViewDate.Patterns[0].ToString(),
				IsTimeEditorAllowed = true,
				IsMonthForSelectedDateTimeDisplayed = true,
				Width = 200,
			};
			// The editing events are hooked up before the control is shown, so leaving the text
			// box parses it.
			picker.InitDatePickerEditingEvents();
			Ui.Show(picker);
			return picker;
		}

		private static HDatePickerPopUp PopUp(HDatePicker picker) =>
			((ToolStripControlHost)picker.ToolStrip.Items[0]).Control.Controls.OfType<HDatePickerPopUp>().Single();

		private static void Open(HDatePicker picker)
		{
			// Waits briefly before clicking the drop-down button.
			Thread.Sleep(20);
			Ui.Click(Ui.Find<HDropDownButton>(picker));
		}

		[Fact]
		public void DateIsTypedOrPickedFromTheCalendarAndTimeEditor()
		{
			Ui.Run(() =>
			{
				var picker = Picker();
				int closed = 0;
				picker.Closed += (s, e) => closed++;
				var text = Ui.Find<HTextBox>(picker);

				// Leaving the picker parses the typed text and rewrites it in the full format,
				// with a time of midnight.
				text.Text = "4/2/26";
				Ui.Leave(picker);
				Assert.Equal(new DateTime(2026, 4, 2), picker.DateTime);
				Assert.Equal("4/2/26 12:00 AM", text.Text);

				// The calendar opens on the month of the current date, and each arrow moves it by
				// one month.
				Open(picker);
				Assert.True(picker.ToolStrip.Visible);
				var popUp = PopUp(picker);
				Assert.True(popUp.Visible);
				var month = popUp.datePickerHeader.labelMonthAndYear;
				Assert.Equal("April, 2026", month.Text);
				Ui.Click(popUp.datePickerHeader.buttonRightArrow);
				Assert.Equal("May, 2026", month.Text);
				Ui.Click(popUp.datePickerHeader.buttonLeftArrow);
				Ui.Click(popUp.datePickerHeader.buttonLeftArrow);
				Assert.Equal("March, 2026", month.Text);

				// The time button makes the hosted item as tall as the pop-up. One hour decrement
				// takes midnight to 11 PM on the same day.
				Ui.Click(popUp.datePickerFooter.buttonTime);
				Assert.Equal(popUp.Height, picker.ToolStrip.Items[0].Height);
				var hours = Ui.Find<HDatePickerNumericUpAndDown>(popUp.timeEditor);
				Ui.Click(hours.decrementButton);
				Assert.Equal("4/2/26 11:00 PM", text.Text);
				// Clicking a day closes the drop-down, raising Closed once, and keeps the 11 PM
				// time set above.
				Ui.Click(Ui.Find<HLabelWithPosition>(popUp.calendar, l => l.DateTime == new DateTime(2026, 3, 18)));
				Assert.False(picker.ToolStrip.Visible);
				Assert.Equal(1, closed);
				Assert.Equal(new DateTime(2026, 3, 18, 23, 0, 0), picker.DateTime);
				Assert.Equal("3/18/26 11:00 PM", picker.Text);

				Open(picker);
				// Today also closes the drop-down and keeps the time, giving today at 23:00.
				Ui.Click(PopUp(picker).datePickerFooter.buttonToday);
				Assert.False(picker.ToolStrip.Visible);
				Assert.Equal(DateTime.Today.AddHours(23), picker.DateTime);
			});
		}

		[Fact]
		public void TimeOnlyFormatTakesATimeTypedAfterAFullDate()
		{
			Ui.Run(() =>
			{
				var picker = Picker();
				picker.MppFile.OptionsViewDate.Default = 14;
				picker.Format = picker.MppFile.OptionsViewDate.Patterns[14].ToString();
				var text = Ui.Find<HTextBox>(picker);

				// A full date does not fit "h:mm tt" and is read by the fallback parse.
				text.Text = "5/4/26 9:00 AM";
				Ui.Leave(picker);
				// Once a full date has been accepted, a bare time typed afterwards is returned as
				// that time.
				text.Text = "10:30 AM";
				Assert.Equal("10:30 AM", picker.GetRightDateValue());
			});
		}

		[Fact]
		public void UnparsableOrOutOfRangeDateIsLeftAsTypedAndTheLastDateKept()
		{
			Ui.Run(() =>
			{
				var picker = Picker();
				picker.DateTime = new DateTime(2026, 5, 4, 8, 0, 0);
				var text = Ui.Find<HTextBox>(picker);

				// Day 32 and month 13 do not parse, so the text stays as typed and GetRightDate
				// keeps the last valid date.
				text.Text = "32/13/26";
				Ui.Leave(picker);
				Assert.Equal("32/13/26", picker.Text);
				Assert.False(picker.ParseDate(picker.Text, out _));
				Assert.Equal(new DateTime(2026, 5, 4, 8, 0, 0), picker.GetRightDate());

				// ParseDate turns down a date this early, yet still gives it back through its out
				// parameter.
				Assert.False(picker.ParseDate("1/1/1900", out DateTime early));
				Assert.Equal(new DateTime(1900, 1, 1), early);
			});
		}
	}
}
