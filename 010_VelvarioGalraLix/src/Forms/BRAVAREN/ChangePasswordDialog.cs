/*
 * Checks the three password fields in order and only then asks UPSHelper to change the password.
 * The first failing check supplies the one message shown, and the window stays open. On success a
 * confirmation is shown and the dialog closes with OK.
 */
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using TalvaDor;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    /// <summary>
    /// Changes the signed-in user's password: the current one, then the new one twice. The window
    /// stays open while the entries are not valid or the account service refuses the change.
    /// </summary>
    public class ChangePasswordDialog : Form
    {
        /// <summary>
        /// The shortest password the account service takes, as for a team member's password.
        /// </summary>
        private const int MinimumPasswordLength = 6;

        private System.ComponentModel.IContainer components = null;
        private HLabel currentPasswordLabel;
        private HTextBox currentPasswordTextBox;
        private HLabel newPasswordLabel;
        private HTextBox newPasswordTextBox;
        private HLabel confirmPasswordLabel;
        private HTextBox confirmPasswordTextBox;
        private HButton okButton;
        private HButton cancelButton;

        public ChangePasswordDialog()
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            InitializeComponent();
            // Must follow InitializeComponent, which creates the labels and buttons it sets.
            SetLanguage();
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("kChangePassword_Title");
            currentPasswordLabel.Text = Global.app.Lang.ValueForKey("kChangePassword_Current");
            newPasswordLabel.Text = Global.app.Lang.ValueForKey("kChangePassword_New");
            confirmPasswordLabel.Text = Global.app.Lang.ValueForKey("kChangePassword_Confirm");
            okButton.Text = Global.app.Lang.ValueForKey("kOK");
            cancelButton.Text = Global.app.Lang.ValueForKey("kCancel");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Stays null unless a check fails. The else-if chain stops at the first failure, so at
            // most one message is shown.
            string message = null;
            // For the current password only emptiness is checked here; whether it is correct is
            // left to the account service.
            if (currentPasswordTextBox.Text.Length == 0)
            {
                message = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_PasswordReqMsg");
            }
            else if (newPasswordTextBox.Text.Length < MinimumPasswordLength)
            {
                // Reached when the new password has fewer than six characters, for example "abc12"
                // (5). Spaces count, since the text is not trimmed.
                message = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_PasswordInvalidMsg");
            }
            else if (newPasswordTextBox.Text != confirmPasswordTextBox.Text)
            {
                // An exact, case-sensitive comparison, made only after the length test has passed.
                message = Global.app.Lang.ValueForKey("kChangePassword_Mismatch");
            }
            else if (!UPSHelper.Instance.ChangePassword(currentPasswordTextBox.Text, newPasswordTextBox.Text))
            {
                // The service is called only when every local check has passed, so invalid entries
                // never reach it.
                message = Global.app.Lang.ValueForKey("kChangePassword_Refused");
            }

            if (message != null)
            {
                HMessageBox.Show(message, Global.ProductName, this);
                return;
            }

            // The confirmation is shown modally over this dialog before it closes.
            HMessageBox.Show(Global.app.Lang.ValueForKey("kChangePassword_Changed"), Global.ProductName, this);
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            currentPasswordLabel = new HLabel();
            currentPasswordTextBox = new HTextBox();
            newPasswordLabel = new HLabel();
            newPasswordTextBox = new HTextBox();
            confirmPasswordLabel = new HLabel();
            confirmPasswordTextBox = new HTextBox();
            okButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // currentPasswordLabel
            // 
            currentPasswordLabel.Location = new System.Drawing.Point(12, 15);
            currentPasswordLabel.Name = "currentPasswordLabel";
            currentPasswordLabel.Size = new System.Drawing.Size(140, 20);
            currentPasswordLabel.Text = "Current password:";
            // 
            // currentPasswordTextBox
            // 
            currentPasswordTextBox.Location = new System.Drawing.Point(160, 12);
            currentPasswordTextBox.Name = "currentPasswordTextBox";
            currentPasswordTextBox.Size = new System.Drawing.Size(200, 20);
            currentPasswordTextBox.TabIndex = 0;
            currentPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // newPasswordLabel
            // 
            newPasswordLabel.Location = new System.Drawing.Point(12, 45);
            newPasswordLabel.Name = "newPasswordLabel";
            newPasswordLabel.Size = new System.Drawing.Size(140, 20);
            newPasswordLabel.Text = "New password:";
            // 
            // newPasswordTextBox
            // 
            newPasswordTextBox.Location = new System.Drawing.Point(160, 42);
            newPasswordTextBox.Name = "newPasswordTextBox";
            newPasswordTextBox.Size = new System.Drawing.Size(200, 20);
            newPasswordTextBox.TabIndex = 1;
            newPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // confirmPasswordLabel
            // 
            confirmPasswordLabel.Location = new System.Drawing.Point(12, 75);
            confirmPasswordLabel.Name = "confirmPasswordLabel";
            confirmPasswordLabel.Size = new System.Drawing.Size(140, 20);
            confirmPasswordLabel.Text = "Confirm new password:";
            // 
            // confirmPasswordTextBox
            // 
            confirmPasswordTextBox.Location = new System.Drawing.Point(160, 72);
            confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            confirmPasswordTextBox.Size = new System.Drawing.Size(200, 20);
            confirmPasswordTextBox.TabIndex = 2;
            confirmPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point(204, 110);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 3;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(285, 110);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 4;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // ChangePasswordDialog
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(372, 145);
            Controls.Add(currentPasswordLabel);
            Controls.Add(currentPasswordTextBox);
            Controls.Add(newPasswordLabel);
            Controls.Add(newPasswordTextBox);
            Controls.Add(confirmPasswordLabel);
            Controls.Add(confirmPasswordTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangePasswordDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Password";
            ResumeLayout(false);
        }
    }
}
