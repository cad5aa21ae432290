/*
 * Drives ErrorHandler's modal dialogs on a UI thread through the Ui helpers. Before each call that
 * shows a box, the test registers a handler that reads the box's caption and label and clicks a
 * button, so the call can return. The static product and version fields set first are shared state
 * that shapes every caption that follows. A second test checks how ControlUtils.Fill lists date
 * formats in a combo box.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalvaDor;
using TalvaDorTests;
using ValdeTra.Mpp;
using ValdeTra.src.support.Exceptions;
using Xunit;

namespace EltaVo.Tests
{
    public class ErrorHandlerTests
    {
        /// <summary>
        /// Loads the English language file copied beside the test assembly, so localized message
        /// keys resolve to text.
        /// </summary>
        private static Lang English() => new Lang(Path.Combine(Path.GetDirectoryName(typeof(ErrorHandlerTests).Assembly.Location), "Languages", "English.xml"));

        [Fact]
        public void MessagesAreShownInTalvaDorsMessageBox()
        {
            Ui.Run(() =>
            {
                ErrorHandler.product = "Plan";
                ErrorHandler.version = "2.1";
                string title = null, text = null;
                // Registered before ShowError is called, because the box is modal and the callback
                // is what closes it.
                Ui.WhenShown<HMessageBox>(box =>
                {
                    title = box.Text;
                    text = Ui.Find<Label>(box).Text;
                    Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                });
                ErrorHandler.ShowError("MainSolo", "Open", new InvalidOperationException("disk full"));
                // ShowError puts the version in brackets after the product in the caption, while
                // ShowMessage below uses the product alone.
                Assert.Equal("Plan [2.1]", title);
                Assert.Contains("Class: MainSolo Method: Open", text);
                Assert.Contains("disk full", text);

                Ui.WhenShown<HMessageBox>(box =>
                {
                    title = box.Text;
                    text = Ui.Find<Label>(box).Text;
                    // Clicks the Cancel button specifically, so the returned DialogResult shows
                    // which button closed the box.
                    Ui.Click(Ui.Find<HButton>(box, b => b.Visible && b.DialogResult == DialogResult.Cancel));
                });
                Assert.Equal(DialogResult.Cancel, ErrorHandler.ShowMessage("Saved", MessageBoxIcon.Information, MessageBoxButtons.OKCancel));
                Assert.Equal("Plan", title);
                Assert.Equal("Saved", text);

                Ui.WhenShown<HMessageBox>(box =>
                {
                    text = Ui.Find<Label>(box).Text;
                    Ui.Click(Ui.Find<HButton>(box, b => b.Visible));
                });
                // The key kException_InvalidFile is looked up in the English file, and its text is
                // shown instead of the exception's own message.
                ErrorHandler.ShowException(new LocalizedException("bad file", "kException_InvalidFile", MessageType.Exclamation), English());
                Assert.Equal("The file is not a valid project file.", text);
            });
        }

        [Fact]
        public void FillListsTheDateFormatsWithTheChosenOneSelected()
        {
            var file = new MPPFile("dates", 0, English());
            var options = new OptionsViewDate();
            var combo = new ComboBox();
            // With pattern 3 and the flag true, the list holds 22 items with "Default" first. The
            // selected index is 4, one past the pattern, because of that leading entry.
            ControlUtils.Fill(file, options, combo, 3, true);
            Assert.Equal(22, combo.Items.Count);
            Assert.Equal("Default", combo.Items[0]);
            Assert.Equal(4, combo.SelectedIndex);
            Assert.Equal("January 28, 2009", combo.SelectedItem);

            // Passing the DEFAULT pattern selects the Default entry at index 0.
            ControlUtils.Fill(file, options, combo, (byte)DatePattern.DEFAULT, true);
            Assert.Equal(0, combo.SelectedIndex);
            // With the flag false the Default entry is left out, giving one item fewer, and
            // pattern 1 shows the sample date in short form.
            ControlUtils.Fill(file, options, combo, 1, false);
            Assert.Equal(21, combo.Items.Count);
            Assert.Equal("1/28/09", combo.SelectedItem);
        }
    }
}
