/*
 * Checks the message box and the input dialog from the outside. Each test registers a handler for
 * the dialog type and then calls the blocking static Show. The handler reads the dialog's controls
 * and clicks a button so that Show can return. Values the handler sees are stored in locals and
 * asserted only after Show returns. Translation dictionaries replace button and warning texts, so
 * buttons are found by their translated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TalvaDor;
using Xunit;

namespace TalvaDorTests
{
	public class DialogTests
	{
		[Fact]
		public void MessageBoxShowsTranslatedButtonsAndReturnsTheClickedOne()
		{
			Ui.Run(() =>
			{
				var translations = new Dictionary<string, string> { ["Yes"] = "Ja", ["No"] = "Nein", ["Cancel"] = "Abbrechen" };
				string[] texts = null;
				string message = null;
				bool hasIcon = false;
				Ui.WhenShown<HMessageBox>(box =>
				{
					// Buttons sit one level down, inside the box's child controls, and hidden ones
					// are skipped, so only the three YesNoCancel buttons remain. Sorting makes the
					// check independent of their layout order.
					texts = box.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<HButton>()).Where(b => b.Visible).Select(b => b.Text).OrderBy(t => t).ToArray();
					message = Ui.Find<Label>(box).Text;
					hasIcon = Ui.Find<PictureBox>(box).Image != null;
					// The button is clicked by its translated text, yet Show is expected to return
					// the plain DialogResult.No, so translation changes only what is shown.
					Ui.Click(Ui.Find<HButton>(box, b => b.Text == "Nein"));
				});
				var result = HMessageBox.Show("Save changes?", "Plan", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, null, translations);
				Assert.Equal(DialogResult.No, result);
				Assert.Equal(new[] { "Abbrechen", "Ja", "Nein" }, texts);
				Assert.Equal("Save changes?", message);
				Assert.True(hasIcon);

				// The plain overload is an OK box; its one button closes it with OK.
				Ui.WhenShown<HMessageBox>(box => Ui.Click(Ui.Find<HButton>(box, b => b.Visible)));
				Assert.Equal(DialogResult.OK, HMessageBox.Show("Done", "Plan"));
			});
		}

		[Fact]
		public void EnterInAMessageBoxAnswersWithTheFocusedButton()
		{
			Ui.Run(() =>
			{
				Ui.WhenShown<HMessageBox>(box =>
				{
					var no = Ui.Find<HButton>(box, b => b.Text == "No");
					// Focus is set directly on No, so the expected answer comes from the focused
					// button and not from any default button of the box.
					box.ActiveControl = no;
					// Enter as the message loop delivers it to the focused button.
					var enter = Message.Create(no.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)Keys.Enter, IntPtr.Zero);
					no.PreProcessMessage(ref enter);
				});
				Assert.Equal(DialogResult.No, HMessageBox.Show("Clear the history?", "Plan", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
			});
		}

		[Fact]
		public void InputDialogReturnsTheTypedTextOnSave()
		{
			Ui.Run(() =>
			{
				Ui.WhenShown<HInputDialog>(dlg =>
				{
					Ui.Find<HTextBox>(dlg).Text = "Weekly report";
					Ui.Click(Ui.Find<HButton>(dlg, b => b.Text == "Save"));
				});
				Assert.Equal((true, "Weekly report"), HInputDialog.Show("Enter a name:", "New report", "Report 1"));
			});
		}

		[Fact]
		public void InputDialogWarnsOnBlankTextAndStaysOpenUntilCancel()
		{
			Ui.Run(() =>
			{
				string warning = null;
				bool stayedOpen = false;
				Ui.WhenShown<HInputDialog>(dlg =>
				{
					Ui.WhenShown<HMessageBox>(box =>
					{
						warning = Ui.Find<Label>(box).Text;
						Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
						// This is read after the warning's button is clicked: the blank text must
						// not have closed the input dialog underneath.
						stayedOpen = dlg.Visible;
						Ui.Click(Ui.Find<HButton>(dlg, b => b.Text == "Abbrechen"));
					});
					Ui.Find<HTextBox>(dlg).Text = "   ";
					Ui.Click(Ui.Find<HButton>(dlg, b => b.Text == "Speichern"));
				});
				var translations = new Dictionary<string, string> { ["Save"] = "Speichern", ["Cancel"] = "Abbrechen", ["Report name cannot be empty"] = "Der Name fehlt" };
				// Cancel yields false with a null text, even though the dialog was opened with an
				// empty initial text.
				Assert.Equal((false, (string)null), HInputDialog.Show("Name:", "New report", "", null, translations));
				Assert.Equal("Der Name fehlt", warning);
				Assert.True(stayedOpen);
			});
		}
	}
}
