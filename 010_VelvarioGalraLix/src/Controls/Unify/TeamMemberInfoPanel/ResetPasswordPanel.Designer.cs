namespace Velvario.GalraLix.src.Controls.Unify.TeamMemberInfoPanel
{
    partial class ResetPasswordPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPassword = new TalvaDor.HLabel();
            this.txtPassword = new TalvaDor.HTextBox();
            this.lblPasswordMsg = new TalvaDor.HLabel();
            this.chkSend = new TalvaDor.HCheckBox();
            this.lblRecipients = new TalvaDor.HLabel();
            this.txtRecipients = new TalvaDor.HTextBox();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPassword.Location = new System.Drawing.Point(4, 12);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPassword.Location = new System.Drawing.Point(80, 11);
            this.txtPassword.MaxLength = 30;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(308, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblPasswordMsg
            // 
            this.lblPasswordMsg.AutoSize = true;
            this.lblPasswordMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblPasswordMsg.Location = new System.Drawing.Point(4, 33);
            this.lblPasswordMsg.Name = "lblPasswordMsg";
            this.lblPasswordMsg.Size = new System.Drawing.Size(270, 13);
            this.lblPasswordMsg.TabIndex = 2;
            this.lblPasswordMsg.Text = "Password length must be between 6 and 30 characters.";
            // 
            // chkSend
            // 
            this.chkSend.AutoSize = true;
            this.chkSend.BackColor = System.Drawing.SystemColors.Control;
            this.chkSend.Checked = true;
            this.chkSend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chkSend.Location = new System.Drawing.Point(6, 54);
            this.chkSend.Name = "chkSend";
            this.chkSend.Size = new System.Drawing.Size(137, 17);
            this.chkSend.TabIndex = 3;
            this.chkSend.Text = "Send password in email";
            this.chkSend.UseVisualStyleBackColor = false;
            this.chkSend.CheckedChanged += new System.EventHandler(this.chkSend_CheckedChanged);
            // 
            // lblRecipients
            // 
            this.lblRecipients.AutoSize = true;
            this.lblRecipients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblRecipients.Location = new System.Drawing.Point(23, 79);
            this.lblRecipients.Name = "lblRecipients";
            this.lblRecipients.Size = new System.Drawing.Size(247, 13);
            this.lblRecipients.TabIndex = 4;
            this.lblRecipients.Text = "Email the new password to the following recipients*";
            // 
            // txtRecipients
            // 
            this.txtRecipients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecipients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtRecipients.Location = new System.Drawing.Point(26, 100);
            this.txtRecipients.Name = "txtRecipients";
            this.txtRecipients.Size = new System.Drawing.Size(393, 20);
            this.txtRecipients.TabIndex = 5;
            // 
            // ResetPasswordPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtRecipients);
            this.Controls.Add(this.lblRecipients);
            this.Controls.Add(this.chkSend);
            this.Controls.Add(this.lblPasswordMsg);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Name = "ResetPasswordPanel";
            this.Size = new System.Drawing.Size(441, 130);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TalvaDor.HLabel lblPassword;
        private TalvaDor.HTextBox txtPassword;
        private TalvaDor.HLabel lblPasswordMsg;
        private TalvaDor.HCheckBox chkSend;
        private TalvaDor.HLabel lblRecipients;
        private TalvaDor.HTextBox txtRecipients;
    }
}
