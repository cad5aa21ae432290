namespace Velvario.GalraLix.src.Controls.Unify.TeamMemberInfoPanel
{
    partial class SetPasswordPanel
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
            this.lblSettings = new TalvaDor.HLabel();
            this.radioLink = new TalvaDor.HRadioButton();
            this.radioPassword = new TalvaDor.HRadioButton();
            this.resetPasswordPanel1 = new ResetPasswordPanel();
            this.SuspendLayout();
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSettings.Location = new System.Drawing.Point(0, 10);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(92, 13);
            this.lblSettings.TabIndex = 1;
            this.lblSettings.Text = "Password settings";
            // 
            // radioLink
            // 
            this.radioLink.AutoSize = true;
            this.radioLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioLink.Location = new System.Drawing.Point(23, 34);
            this.radioLink.Name = "radioLink";
            this.radioLink.Size = new System.Drawing.Size(328, 17);
            this.radioLink.TabIndex = 2;
            this.radioLink.Text = "Let user choose password (system will send email activation link)";
            this.radioLink.UseVisualStyleBackColor = true;
            this.radioLink.CheckedChanged += new System.EventHandler(this.radioLink_CheckedChanged);
            // 
            // radioPassword
            // 
            this.radioPassword.AutoSize = true;
            this.radioPassword.Checked = true;
            this.radioPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioPassword.Location = new System.Drawing.Point(23, 62);
            this.radioPassword.Name = "radioPassword";
            this.radioPassword.Size = new System.Drawing.Size(156, 17);
            this.radioPassword.TabIndex = 3;
            this.radioPassword.TabStop = true;
            this.radioPassword.Text = "Let me create the password";
            this.radioPassword.UseVisualStyleBackColor = true;
            // 
            // resetPasswordPanel1
            // 
            this.resetPasswordPanel1.Location = new System.Drawing.Point(49, 76);
            this.resetPasswordPanel1.Name = "resetPasswordPanel1";
            this.resetPasswordPanel1.Size = new System.Drawing.Size(441, 130);
            this.resetPasswordPanel1.TabIndex = 0;
            this.resetPasswordPanel1.Resize += new System.EventHandler(this.resetPasswordPanel1_Resize);
            // 
            // SetPasswordPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.radioPassword);
            this.Controls.Add(this.radioLink);
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.resetPasswordPanel1);
            this.Name = "SetPasswordPanel";
            this.Size = new System.Drawing.Size(490, 210);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ResetPasswordPanel resetPasswordPanel1;
        private TalvaDor.HLabel lblSettings;
        private TalvaDor.HRadioButton radioLink;
        private TalvaDor.HRadioButton radioPassword;
    }
}
