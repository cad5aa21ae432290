namespace Velvario.GalraLix.src.Forms
{
    partial class RiskNotEnabledAlert
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxWarningIcon = new System.Windows.Forms.PictureBox();
            this.btnCancel = new TalvaDor.HButton();
            this.btnOptions = new TalvaDor.HButton();
            this.labelMsg = new TalvaDor.HLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.labelMsg);
            this.panel1.Controls.Add(this.pictureBoxWarningIcon);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(457, 70);
            this.panel1.TabIndex = 0;
            // 
            // pictureBoxWarningIcon
            // 
            this.pictureBoxWarningIcon.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxWarningIcon.Name = "pictureBoxWarningIcon";
            this.pictureBoxWarningIcon.Size = new System.Drawing.Size(45, 45);
            this.pictureBoxWarningIcon.TabIndex = 0;
            this.pictureBoxWarningIcon.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(289, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOptions
            // 
            this.btnOptions.Location = new System.Drawing.Point(370, 76);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(75, 23);
            this.btnOptions.TabIndex = 2;
            this.btnOptions.Text = "Options";
            this.btnOptions.UseVisualStyleBackColor = true;
            // 
            // labelMsg
            // 
            this.labelMsg.Location = new System.Drawing.Point(63, 12);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(382, 45);
            this.labelMsg.TabIndex = 1;
            this.labelMsg.Text = "Please enable the Risk Management System to use this feature (Options -> Risk Management)!";
            this.labelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RiskNotEnabledAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(457, 104);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RiskNotEnabledAlert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RiskNotEnabledAlert";
            this.Load += new System.EventHandler(this.RiskNotEnabledAlert_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningIcon)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxWarningIcon;
        private TalvaDor.HButton btnCancel;
        private TalvaDor.HButton btnOptions;
        private TalvaDor.HLabel labelMsg;
    }
}
