/*
 * A yes/no prompt naming the member's email. Each button carries its own DialogResult, so clicking
 * it closes the window with Yes or No. Escape picks No through CancelButton, and the title-bar
 * close gives Cancel, which is not Yes either.
 */
using TalvaDor;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.Unify
{
    /// <summary>
    /// Asks before a member leaves the team. The caller removes the member only on
    /// DialogResult.Yes.
    /// </summary>
    public class RemoveTeamMemberConfirmation : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private HButton yesButton;
        private HButton noButton;
        private readonly string m_Email;

        public RemoveTeamMemberConfirmation(string email)
        {
            m_Email = email;
            InitializeComponent();
            SetLanguage();
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("kRemoveTeamMember_Title");
            // The email fills the {0} slot of the localized question.
            infoTextLabel.Text = string.Format(Global.app.Lang.ValueForKey("kRemoveTeamMember_Info"), m_Email);
            yesButton.Text = Global.app.Lang.ValueForKey("kYes");
            noButton.Text = Global.app.Lang.ValueForKey("kNo");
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
            yesButton = new HButton();
            noButton = new HButton();
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            infoTextLabel.Location = new System.Drawing.Point(12, 12);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(380, 47);
            infoTextLabel.TabIndex = 0;
            infoTextLabel.Text = "Remove this member from the team?";
            // 
            // yesButton
            // 
            yesButton.DialogResult = DialogResult.Yes;
            yesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            yesButton.Location = new System.Drawing.Point(236, 68);
            yesButton.Name = "yesButton";
            yesButton.Size = new System.Drawing.Size(75, 23);
            yesButton.TabIndex = 1;
            yesButton.Text = "Yes";
            yesButton.UseVisualStyleBackColor = true;
            // 
            // noButton
            // 
            noButton.DialogResult = DialogResult.No;
            noButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            noButton.Location = new System.Drawing.Point(317, 68);
            noButton.Name = "noButton";
            noButton.Size = new System.Drawing.Size(75, 23);
            noButton.TabIndex = 2;
            noButton.Text = "No";
            noButton.UseVisualStyleBackColor = true;
            // 
            // RemoveTeamMemberConfirmation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = noButton;
            ClientSize = new System.Drawing.Size(404, 103);
            Controls.Add(infoTextLabel);
            Controls.Add(yesButton);
            Controls.Add(noButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RemoveTeamMemberConfirmation";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Remove Team Member";
            ResumeLayout(false);
        }
    }
}
