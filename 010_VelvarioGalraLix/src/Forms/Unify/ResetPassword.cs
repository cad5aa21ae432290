/*
 * Hosts ResetPasswordPanel and keeps a pair of buttons just below it. OK first asks the panel to
 * validate and shows its message on failure. It then passes the panel's member and recipients to
 * UPSHelper.UpdateTeamMember, and only a true result sets DialogResult.OK and closes. Cancel
 * closes through its DialogResult without contacting the service.
 */
using TalvaDor;
using System;
using System.Windows.Forms;
using Velvario.GalraLix.src.Controls.Unify.TeamMemberInfoPanel;
using Velvario.GalraLix.src.UPS;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;

namespace Velvario.GalraLix.src.Forms.Unify
{
    /// <summary>
    /// Gives a team member a new password, optionally mailed to the recipients typed. The window
    /// stays open while the entries are not valid or the account service refuses the change.
    /// </summary>
    public class ResetPassword : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ResetPasswordPanel resetPasswordPanel;
        private HButton okButton;
        private HButton cancelButton;

        public ResetPassword(TeamMemberInfo teamMemberInfo)
        {
            InitializeComponent();
            // The panel gets the member and the email UPSHelper.Instance holds.
            resetPasswordPanel.Initialize(teamMemberInfo, UPSHelper.Instance.Email);
            // The panel grows and shrinks with its recipients box; the buttons follow it.
            resetPasswordPanel.SizeChanged += (sender, e) => PlaceButtons();
            // SizeChanged covers only later changes, so the first placement is made here.
            PlaceButtons();
            SetLanguage();
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_ResetPassword");
            okButton.Text = Global.app.Lang.ValueForKey("kOK");
            cancelButton.Text = Global.app.Lang.ValueForKey("kCancel");
        }

        private void PlaceButtons()
        {
            // Example: a panel bottom of 130 puts both buttons at 140 and, with height 23, makes
            // the client area 175 high; the width never changes.
            int top = resetPasswordPanel.Bottom + 10;
            okButton.Top = top;
            cancelButton.Top = top;
            ClientSize = new System.Drawing.Size(ClientSize.Width, top + okButton.Height + 12);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Nothing is sent while validation fails.
            if (!resetPasswordPanel.Validate(out string message))
            {
                HMessageBox.Show(message, Global.ProductName, this);
                return;
            }

            if (!UPSHelper.UpdateTeamMember(resetPasswordPanel.GetMemberInfo(), resetPasswordPanel.GetRecipients()))
            {
                // The entries stay in place so OK can be tried again.
                HMessageBox.Show(Global.app.Lang.ValueForKey("kTeamMemberInfo_SaveFailed"), Global.ProductName, this);
                return;
            }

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
            resetPasswordPanel = new ResetPasswordPanel();
            okButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // resetPasswordPanel
            // 
            resetPasswordPanel.Location = new System.Drawing.Point(12, 12);
            resetPasswordPanel.Name = "resetPasswordPanel";
            resetPasswordPanel.TabIndex = 0;
            // 
            // okButton
            // 
            okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            okButton.Location = new System.Drawing.Point(297, 152);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new System.Drawing.Point(378, 152);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // ResetPassword
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(465, 187);
            Controls.Add(resetPasswordPanel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ResetPassword";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Reset Password";
            ResumeLayout(false);
        }
    }
}
