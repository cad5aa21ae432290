namespace Velvario.GalraLix.Forms {
    public partial class OpenSubproject {
        private global::TalvaDor.HButton cmdBrowse;
        private global::TalvaDor.HLabel lblSP;
        public global::TalvaDor.HTextBox txtSP;
        private global::System.Windows.Forms.GroupBox fraSubproject;
        private global::TalvaDor.HButton cmdOpen;
        private global::TalvaDor.HButton cmdCancel;
        private global::System.ComponentModel.Container components;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdBrowse = new global::TalvaDor.HButton();
            this.lblSP = new global::TalvaDor.HLabel();
            this.txtSP = new global::TalvaDor.HTextBox();
            this.fraSubproject = new global::System.Windows.Forms.GroupBox();
            this.cmdOpen = new global::TalvaDor.HButton();
            this.cmdCancel = new global::TalvaDor.HButton();
            this.fraSubproject.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new global::System.Drawing.Point(368, 25);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new global::System.Drawing.Size(75, 23);
            this.cmdBrowse.TabIndex = 1;
            this.cmdBrowse.Text = "&Browse";
            this.cmdBrowse.Click += new global::System.EventHandler(this.cmdBrowse_Click);
            // 
            // lblSP
            // 
            this.lblSP.Location = new global::System.Drawing.Point(16, 17);
            this.lblSP.Name = "lblSP";
            this.lblSP.Size = new global::System.Drawing.Size(108, 40);
            this.lblSP.TabIndex = 1;
            this.lblSP.Text = "Subproject File";
            this.lblSP.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSP
            // 
            this.txtSP.Location = new global::System.Drawing.Point(132, 26);
            this.txtSP.Name = "txtSP";
            this.txtSP.ReadOnly = true;
            this.txtSP.Size = new global::System.Drawing.Size(224, 21);
            this.txtSP.TabIndex = 0;
            // 
            // fraSubproject
            // 
            this.fraSubproject.Controls.Add(this.cmdBrowse);
            this.fraSubproject.Controls.Add(this.txtSP);
            this.fraSubproject.Controls.Add(this.lblSP);
            this.fraSubproject.Location = new global::System.Drawing.Point(8, 8);
            this.fraSubproject.Name = "fraSubproject";
            this.fraSubproject.Size = new global::System.Drawing.Size(456, 77);
            this.fraSubproject.TabIndex = 0;
            this.fraSubproject.TabStop = false;
            // 
            // cmdOpen
            // 
            this.cmdOpen.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.cmdOpen.Location = new global::System.Drawing.Point(376, 91);
            this.cmdOpen.Name = "cmdOpen";
            this.cmdOpen.Size = new global::System.Drawing.Size(88, 23);
            this.cmdOpen.TabIndex = 2;
            this.cmdOpen.Text = "&Open";
            this.cmdOpen.Click += new global::System.EventHandler(this.cmdOpen_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new global::System.Drawing.Point(8, 91);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new global::System.Drawing.Size(88, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new global::System.EventHandler(this.cmdCancel_Click);
            // 
            // OpenSubproject
            // 
            this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 14);
            this.ClientSize = new global::System.Drawing.Size(478, 122);
            this.ControlBox = false;
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOpen);
            this.Controls.Add(this.fraSubproject);
            this.DoubleBuffered = true;
            this.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "OpenSubproject";
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Subproject";
            this.fraSubproject.ResumeLayout(false);
            this.fraSubproject.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
