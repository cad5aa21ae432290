namespace TalvaDor
{
	partial class HMessageBox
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
			this.lblMessageText = new System.Windows.Forms.Label();
			this.pnlShowMessage = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pnlMessageText = new System.Windows.Forms.Panel();
			this.button1 = new HButton();
			this.button2 = new HButton();
			this.button3 = new HButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pnlMessageText.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMessageText
			// 
			this.lblMessageText.AutoSize = true;
			this.lblMessageText.BackColor = System.Drawing.Color.Transparent;
			this.lblMessageText.Font = HUtils.HControlsFont;
			this.lblMessageText.Location = new System.Drawing.Point(0, 0);
			this.lblMessageText.MaximumSize = new System.Drawing.Size(305, 0);
			this.lblMessageText.MinimumSize = new System.Drawing.Size(305, 63);
			this.lblMessageText.Name = "lblMessageText";
			this.lblMessageText.Size = new System.Drawing.Size(305, 63);
			this.lblMessageText.TabIndex = 0;
			this.lblMessageText.Text = "label1";
			// 
			// pnlShowMessage
			// 
			this.pnlShowMessage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.pnlShowMessage.BackColor = System.Drawing.Color.Transparent;
			this.pnlShowMessage.Location = new System.Drawing.Point(74, 80);
			this.pnlShowMessage.Name = "pnlShowMessage";
			this.pnlShowMessage.Size = new System.Drawing.Size(332, 36);
			this.pnlShowMessage.TabIndex = 1;
			this.pnlShowMessage.Controls.Add(this.button1);
			this.pnlShowMessage.Controls.Add(this.button2);
			this.pnlShowMessage.Controls.Add(this.button3);
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.button1.Size = new System.Drawing.Size(75, 25);
			this.button1.Location = new System.Drawing.Point(252, 5);
			this.button1.Text = "Cancel";
			// 
			// button2
			// 
			this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.button2.Size = new System.Drawing.Size(75, 25);
			this.button2.Location = new System.Drawing.Point(172, 5);
			this.button2.Text = "No";
			// 
			// button3
			// 
			this.button3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.button3.Size = new System.Drawing.Size(75, 25);
			this.button3.Location = new System.Drawing.Point(92, 5);
			this.button3.Text = "Yes";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(13, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// pnlMessageText
			// 
			this.pnlMessageText.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pnlMessageText.AutoScroll = true;
			this.pnlMessageText.Controls.Add(this.lblMessageText);
			this.pnlMessageText.Location = new System.Drawing.Point(74, 10);
			this.pnlMessageText.MinimumSize = new System.Drawing.Size(324, 63);
			this.pnlMessageText.Name = "pnlMessageText";
			this.pnlMessageText.Size = new System.Drawing.Size(324, 63);
			this.pnlMessageText.TabIndex = 3;
			// 
			// HMessageBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(410, 122);
			this.Controls.Add(this.pnlMessageText);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pnlShowMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HMessageBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pnlMessageText.ResumeLayout(false);
			this.pnlMessageText.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblMessageText;
		private System.Windows.Forms.Panel pnlShowMessage;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel pnlMessageText;
		private HButton button1;
		private HButton button2;
		private HButton button3;
	}
}
