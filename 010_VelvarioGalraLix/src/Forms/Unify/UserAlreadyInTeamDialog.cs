/*
 * Modal dialog telling the user an email already belongs to another team; the send button returns
 * OK (also on Enter) and the cancel button returns Cancel (also on Escape). The constructor stores
 * the email, builds the controls, then overwrites their designer texts with localized strings.
 */
using TalvaDor;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.Unify
{
    /// <summary>
    /// Tells that the email typed for a new team member already belongs to another team. OK sends
    /// that user an invitation to this team; Cancel drops the email.
    /// </summary>
    public class UserAlreadyInTeamDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private HButton sendInvitationButton;
        private HButton cancelButton;
        private readonly string m_Email;

        public UserAlreadyInTeamDialog(string email)
        {
            m_Email = email;
            InitializeComponent();
            // Must follow InitializeComponent, since it writes to the controls created there.
            SetLanguage();
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("kUserAlreadyInTeam_Title");
            // string.Format inserts the email as argument 0 of the localized text.
            infoTextLabel.Text = string.Format(Global.app.Lang.ValueForKey("kUserAlreadyInTeam_Info"), m_Email);
            sendInvitationButton.Text = Global.app.Lang.ValueForKey("kUserAlreadyInTeam_SendInvitation");
            cancelButton.Text = Global.app.Lang.ValueForKey("kCancel");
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
            infoTextLabel = new HLabel();
            sendInvitationButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            infoTextLabel.Location = new System.Drawing.Point(12, 12);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(400, 60);
            infoTextLabel.TabIndex = 0;
            infoTextLabel.Text = "This user is already a member of another team.";
            // 
            // sendInvitationButton
            // 
            sendInvitationButton.DialogResult = DialogResult.OK;
            sendInvitationButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            sendInvitationButton.Location = new System.Drawing.Point(196, 84);
            sendInvitationButton.Name = "sendInvitationButton";
            sendInvitationButton.Size = new System.Drawing.Size(130, 23);
            sendInvitationButton.TabIndex = 1;
            sendInvitationButton.Text = "Send invitation";
            sendInvitationButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new System.Drawing.Point(337, 84);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // UserAlreadyInTeamDialog
            // 
            AcceptButton = sendInvitationButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(424, 119);
            Controls.Add(infoTextLabel);
            Controls.Add(sendInvitationButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserAlreadyInTeamDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Team Member";
            ResumeLayout(false);
        }
    }
}
