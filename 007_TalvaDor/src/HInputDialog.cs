/*
 * Modal prompt for one line of text. Show stores the caller's translations in a static field,
 * builds the dialog, fills in the title, prompt and default value, and shows it modally,
 * optionally over an owner. It returns (true, text) only for OK with non-blank text, and (false,
 * null) otherwise. The Save button and the Enter key both validate, and blank input shows a
 * warning and keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalvaDor
{
    /// <summary>
    /// A simple, styled input dialog to replace VisualBasic.Interaction.InputBox.
    /// Standard UI for getting a single line of text from the user.
    /// </summary>
    public class HInputDialog : Form
    {
        private HLabel lblPrompt;
        private HTextBox txtInput;
        private HButton btnSave;
        private HButton btnCancel;
        private Panel pnlButtons;

        // Translations supplied by the caller of Show
        private static Dictionary<string, string> _translations;

        /// <summary>
        /// Static, so the dictionary from the most recent Show call applies to every instance,
        /// including the warning text in ValidateInput.
        /// </summary>
        private static string GetTranslation(string key)
        {
            if (_translations != null && _translations.ContainsKey(key))
                return _translations[key];
            return key; // Fallback to internal keys if no translation
        }

        /// <summary>
        /// Get the input value from the dialog
        /// </summary>
        public string InputValue
        {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }

        /// <summary>
        /// Show an input dialog with a prompt
        /// </summary>
        /// <param name="prompt">The prompt text to display (e.g., "Enter report name:")</param>
        /// <param name="title">The dialog title/window title</param>
        /// <param name="defaultValue">Optional default value to pre-fill</param>
        /// <param name="owner">The parent window for modal dialog</param>
        /// <param name="translations">Optional translations dictionary</param>
        /// <returns>A tuple with (success: bool, value: string)</returns>
        public static (bool success, string value) Show(string prompt, string title, string defaultValue = "",
                                                         Control owner = null, Dictionary<string, string> translations = null)
        {
            // Must precede the constructor, because InitializeComponent reads translations for the
            // button captions.
            _translations = translations;

            using (var dialog = new HInputDialog())
            {
                dialog.Text = title;
                dialog.lblPrompt.Text = prompt;
                // A null default becomes an empty box.
                dialog.InputValue = defaultValue ?? "";

                // ShowDialog(owner) centres over the owner through CenterParent; without one, the
                // form uses its default parent.
                DialogResult result = owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();

                // Checks for blank text again, so any path that sets OK with only whitespace still
                // returns (false, null).
                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.InputValue))
                {
                    return (true, dialog.InputValue);
                }

                return (false, null);
            }
        }

        public HInputDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new HLabel();
            this.txtInput = new HTextBox();
            this.btnSave = new HButton();
            this.btnCancel = new HButton();
            this.pnlButtons = new Panel();
            this.SuspendLayout();

            // lblPrompt
            this.lblPrompt.AutoSize = false;
            this.lblPrompt.Font = HUtils.HControlsFont;
            this.lblPrompt.Location = new Point(20, 18);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new Size(340, 20);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Text = "Enter a name:";

            // txtInput
            this.txtInput.Font = HUtils.HControlsFont;
            this.txtInput.Location = new Point(20, 45);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(340, 23);
            this.txtInput.TabIndex = 1;
            this.txtInput.KeyDown += TxtInput_KeyDown;

            // pnlButtons
            this.pnlButtons.BackColor = Color.Transparent;
            this.pnlButtons.Location = new Point(20, 90);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(340, 35);
            this.pnlButtons.TabIndex = 2;
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSave);

            // btnSave
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnSave.Location = new Point(185, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = GetTranslation("Save");
            this.btnSave.Click += BtnSave_Click;

            // btnCancel
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(265, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = GetTranslation("Cancel");

            // HInputDialog
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 140);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblPrompt);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HInputDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Input";
            this.Load += HInputDialog_Load;
            this.ResumeLayout(false);
        }

        private void HInputDialog_Load(object sender, EventArgs e)
        {
            // Focusing and selecting everything lets typing replace the pre-filled value.
            txtInput.Focus();
            txtInput.SelectAll();
        }

        private void TxtInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // SuppressKeyPress keeps Enter from reaching the text box. Invalid input leaves
                // the dialog open, because ValidateInput has already warned.
                e.SuppressKeyPress = true;

                // Validate input
                if (ValidateInput())
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes with Cancel, matching btnCancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateInput())
            {
                // btnSave's DialogResult of OK would close the form after the click; resetting it
                // to None keeps the form open.
                this.DialogResult = DialogResult.None; // Cancel the close
            }
        }

        private bool ValidateInput()
        {
            // Non-blank is the only rule; the warning uses this dialog as owner and the current
            // translations, then returns focus to the box.
            if (string.IsNullOrWhiteSpace(txtInput.Text))
            {
                HMessageBox.Show(
                    GetTranslation("Report name cannot be empty"),
                    GetTranslation("Invalid Name"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    this,
                    _translations
                );
                txtInput.Focus();
                return false;
            }

            return true;
        }
    }
}
