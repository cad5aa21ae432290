using System.ComponentModel;

namespace Velvario.GalraLix.Controls.Collaborative
{
    partial class CollaborativeInfoControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.onlineUserRtb = new System.Windows.Forms.RichTextBox();
            this.lastUpdateRtb = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // onlineUserRtb
            // 
            this.onlineUserRtb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.onlineUserRtb.BackColor = System.Drawing.Color.White;
            this.onlineUserRtb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.onlineUserRtb.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onlineUserRtb.ForeColor = System.Drawing.SystemColors.Desktop;
            this.onlineUserRtb.Location = new System.Drawing.Point(0, 3);
            this.onlineUserRtb.MinimumSize = new System.Drawing.Size(10, 10);
            this.onlineUserRtb.Multiline = false;
            this.onlineUserRtb.Name = "onlineUserRtb";
            this.onlineUserRtb.ReadOnly = true;
            this.onlineUserRtb.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.onlineUserRtb.Size = new System.Drawing.Size(774, 31);
            this.onlineUserRtb.TabIndex = 0;
            this.onlineUserRtb.Text = "";
            // 
            // lastUpdateRtb
            // 
            this.lastUpdateRtb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lastUpdateRtb.BackColor = System.Drawing.Color.White;
            this.lastUpdateRtb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lastUpdateRtb.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastUpdateRtb.Location = new System.Drawing.Point(774, 7);
            this.lastUpdateRtb.MinimumSize = new System.Drawing.Size(10, 10);
            this.lastUpdateRtb.Multiline = false;
            this.lastUpdateRtb.Name = "lastUpdateRtb";
            this.lastUpdateRtb.ReadOnly = true;
            this.lastUpdateRtb.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lastUpdateRtb.Size = new System.Drawing.Size(400, 27);
            this.lastUpdateRtb.TabIndex = 1;
            this.lastUpdateRtb.Text = "";
            // 
            // CollaborativeInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.onlineUserRtb);
            this.Controls.Add(this.lastUpdateRtb);
            this.Name = "CollaborativeInfoControl";
            this.Size = new System.Drawing.Size(1174, 34);
            this.Load += new System.EventHandler(this.CollaborativeInfoControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox onlineUserRtb;
        private System.Windows.Forms.RichTextBox lastUpdateRtb;
    }
}
