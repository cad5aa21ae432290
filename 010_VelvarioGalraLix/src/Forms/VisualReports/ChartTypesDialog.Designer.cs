namespace Velvario.GalraLix.src.Forms.VisualReports
{
    partial class ChartTypesDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TalvaDor.HPictureBox pbBarChartIcon;
        private TalvaDor.HPictureBox pbColumnChartIcon;
        private TalvaDor.HPictureBox pbLineChartIcon;
        private TalvaDor.HPictureBox pbPieChartIcon;
        private TalvaDor.HLabel lbBarChartyLabel;
        private TalvaDor.HLabel pbColumnChartLabel;
        private TalvaDor.HLabel lbLineChartLabel;
        private TalvaDor.HLabel lbPieChartLabel;
        private TalvaDor.HButton btnHelp;
        private TalvaDor.HButton btnOK;
        private TalvaDor.HButton btnCancel;
        private TalvaDor.HLabel lbChartType;
        private System.Windows.Forms.Panel panelBar;
        private System.Windows.Forms.Panel panelColumn;
        private System.Windows.Forms.Panel panelLine;
        private System.Windows.Forms.Panel panelPie;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartTypesDialog));
            this.pbBarChartIcon = new TalvaDor.HPictureBox();
            this.pbColumnChartIcon = new TalvaDor.HPictureBox();
            this.pbLineChartIcon = new TalvaDor.HPictureBox();
            this.pbPieChartIcon = new TalvaDor.HPictureBox();
            this.lbBarChartyLabel = new TalvaDor.HLabel();
            this.pbColumnChartLabel = new TalvaDor.HLabel();
            this.lbLineChartLabel = new TalvaDor.HLabel();
            this.lbPieChartLabel = new TalvaDor.HLabel();
            this.btnHelp = new TalvaDor.HButton();
            this.btnOK = new TalvaDor.HButton();
            this.btnCancel = new TalvaDor.HButton();
            this.lbChartType = new TalvaDor.HLabel();
            this.panelBar = new System.Windows.Forms.Panel();
            this.panelColumn = new System.Windows.Forms.Panel();
            this.panelLine = new System.Windows.Forms.Panel();
            this.panelPie = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbBarChartIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColumnChartIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineChartIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPieChartIcon)).BeginInit();
            this.panelBar.SuspendLayout();
            this.panelColumn.SuspendLayout();
            this.panelLine.SuspendLayout();
            this.panelPie.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbBarChartIcon
            // 
            this.pbBarChartIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbBarChartIcon.Image")));
            this.pbBarChartIcon.Location = new System.Drawing.Point(3, 3);
            this.pbBarChartIcon.Name = "pbBarChartIcon";
            this.pbBarChartIcon.Size = new System.Drawing.Size(32, 32);
            this.pbBarChartIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBarChartIcon.TabIndex = 4;
            this.pbBarChartIcon.TabStop = false;
            this.pbBarChartIcon.Click += new System.EventHandler(this.panelBar_Click);
            this.pbBarChartIcon.MouseEnter += new System.EventHandler(this.panelBar_MouseEnter);
            this.pbBarChartIcon.MouseLeave += new System.EventHandler(this.panelBar_MouseLeave);
            // 
            // pbColumnChartIcon
            // 
            this.pbColumnChartIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbColumnChartIcon.Image")));
            this.pbColumnChartIcon.Location = new System.Drawing.Point(3, 3);
            this.pbColumnChartIcon.Name = "pbColumnChartIcon";
            this.pbColumnChartIcon.Size = new System.Drawing.Size(32, 32);
            this.pbColumnChartIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbColumnChartIcon.TabIndex = 5;
            this.pbColumnChartIcon.TabStop = false;
            this.pbColumnChartIcon.Click += new System.EventHandler(this.panelColumn_Click);
            this.pbColumnChartIcon.MouseEnter += new System.EventHandler(this.panelColumn_MouseEnter);
            this.pbColumnChartIcon.MouseLeave += new System.EventHandler(this.panelColumn_MouseLeave);
            // 
            // pbLineChartIcon
            // 
            this.pbLineChartIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbLineChartIcon.Image")));
            this.pbLineChartIcon.Location = new System.Drawing.Point(3, 3);
            this.pbLineChartIcon.Name = "pbLineChartIcon";
            this.pbLineChartIcon.Size = new System.Drawing.Size(32, 32);
            this.pbLineChartIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLineChartIcon.TabIndex = 6;
            this.pbLineChartIcon.TabStop = false;
            this.pbLineChartIcon.Click += new System.EventHandler(this.panelLine_Click);
            this.pbLineChartIcon.MouseEnter += new System.EventHandler(this.panelLine_MouseEnter);
            this.pbLineChartIcon.MouseLeave += new System.EventHandler(this.panelLine_MouseLeave);
            // 
            // pbPieChartIcon
            // 
            this.pbPieChartIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbPieChartIcon.Image")));
            this.pbPieChartIcon.Location = new System.Drawing.Point(3, 3);
            this.pbPieChartIcon.Name = "pbPieChartIcon";
            this.pbPieChartIcon.Size = new System.Drawing.Size(32, 32);
            this.pbPieChartIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPieChartIcon.TabIndex = 7;
            this.pbPieChartIcon.TabStop = false;
            this.pbPieChartIcon.Click += new System.EventHandler(this.panelPie_Click);
            this.pbPieChartIcon.MouseEnter += new System.EventHandler(this.panelPie_MouseEnter);
            this.pbPieChartIcon.MouseLeave += new System.EventHandler(this.panelPie_MouseLeave);
            // 
            // lbBarChartyLabel
            // 
            this.lbBarChartyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbBarChartyLabel.Location = new System.Drawing.Point(41, 3);
            this.lbBarChartyLabel.Name = "lbBarChartyLabel";
            this.lbBarChartyLabel.Size = new System.Drawing.Size(80, 32);
            this.lbBarChartyLabel.TabIndex = 9;
            this.lbBarChartyLabel.Text = "Bar";
            this.lbBarChartyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBarChartyLabel.Click += new System.EventHandler(this.panelBar_Click);
            this.lbBarChartyLabel.MouseEnter += new System.EventHandler(this.panelBar_MouseEnter);
            this.lbBarChartyLabel.MouseLeave += new System.EventHandler(this.panelBar_MouseLeave);
            // 
            // pbColumnChartLabel
            // 
            this.pbColumnChartLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pbColumnChartLabel.Location = new System.Drawing.Point(41, 3);
            this.pbColumnChartLabel.Name = "pbColumnChartLabel";
            this.pbColumnChartLabel.Size = new System.Drawing.Size(80, 32);
            this.pbColumnChartLabel.TabIndex = 10;
            this.pbColumnChartLabel.Text = "Column";
            this.pbColumnChartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pbColumnChartLabel.Click += new System.EventHandler(this.panelColumn_Click);
            this.pbColumnChartLabel.MouseEnter += new System.EventHandler(this.panelColumn_MouseEnter);
            this.pbColumnChartLabel.MouseLeave += new System.EventHandler(this.panelColumn_MouseLeave);
            // 
            // lbLineChartLabel
            // 
            this.lbLineChartLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbLineChartLabel.Location = new System.Drawing.Point(41, 3);
            this.lbLineChartLabel.Name = "lbLineChartLabel";
            this.lbLineChartLabel.Size = new System.Drawing.Size(80, 32);
            this.lbLineChartLabel.TabIndex = 11;
            this.lbLineChartLabel.Text = "Line";
            this.lbLineChartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbLineChartLabel.Click += new System.EventHandler(this.panelLine_Click);
            this.lbLineChartLabel.MouseEnter += new System.EventHandler(this.panelLine_MouseEnter);
            this.lbLineChartLabel.MouseLeave += new System.EventHandler(this.panelLine_MouseLeave);
            // 
            // lbPieChartLabel
            // 
            this.lbPieChartLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbPieChartLabel.Location = new System.Drawing.Point(41, 3);
            this.lbPieChartLabel.Name = "lbPieChartLabel";
            this.lbPieChartLabel.Size = new System.Drawing.Size(80, 32);
            this.lbPieChartLabel.TabIndex = 12;
            this.lbPieChartLabel.Text = "Pie";
            this.lbPieChartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPieChartLabel.Click += new System.EventHandler(this.panelPie_Click);
            this.lbPieChartLabel.MouseEnter += new System.EventHandler(this.panelPie_MouseEnter);
            this.lbPieChartLabel.MouseLeave += new System.EventHandler(this.panelPie_MouseLeave);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnHelp.Location = new System.Drawing.Point(12, 258);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 14;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.Location = new System.Drawing.Point(108, 258);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(189, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbChartType
            // 
            this.lbChartType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbChartType.Location = new System.Drawing.Point(12, 9);
            this.lbChartType.Name = "lbChartType";
            this.lbChartType.Size = new System.Drawing.Size(252, 23);
            this.lbChartType.TabIndex = 17;
            this.lbChartType.Text = "Chart Type";
            this.lbChartType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelBar
            // 
            this.panelBar.AutoSize = true;
            this.panelBar.Controls.Add(this.pbBarChartIcon);
            this.panelBar.Controls.Add(this.lbBarChartyLabel);
            this.panelBar.Location = new System.Drawing.Point(12, 167);
            this.panelBar.Name = "panelBar";
            this.panelBar.Size = new System.Drawing.Size(252, 38);
            this.panelBar.TabIndex = 18;
            this.panelBar.Click += new System.EventHandler(this.panelBar_Click);
            this.panelBar.MouseEnter += new System.EventHandler(this.panelBar_MouseEnter);
            this.panelBar.MouseLeave += new System.EventHandler(this.panelBar_MouseLeave);
            // 
            // panelColumn
            // 
            this.panelColumn.Controls.Add(this.pbColumnChartIcon);
            this.panelColumn.Controls.Add(this.pbColumnChartLabel);
            this.panelColumn.Location = new System.Drawing.Point(12, 35);
            this.panelColumn.Name = "panelColumn";
            this.panelColumn.Size = new System.Drawing.Size(252, 38);
            this.panelColumn.TabIndex = 19;
            this.panelColumn.Click += new System.EventHandler(this.panelColumn_Click);
            this.panelColumn.MouseEnter += new System.EventHandler(this.panelColumn_MouseEnter);
            this.panelColumn.MouseLeave += new System.EventHandler(this.panelColumn_MouseLeave);
            // 
            // panelLine
            // 
            this.panelLine.Controls.Add(this.pbLineChartIcon);
            this.panelLine.Controls.Add(this.lbLineChartLabel);
            this.panelLine.Location = new System.Drawing.Point(12, 79);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(252, 38);
            this.panelLine.TabIndex = 20;
            this.panelLine.Click += new System.EventHandler(this.panelLine_Click);
            this.panelLine.MouseEnter += new System.EventHandler(this.panelLine_MouseEnter);
            this.panelLine.MouseLeave += new System.EventHandler(this.panelLine_MouseLeave);
            // 
            // panelPie
            // 
            this.panelPie.Controls.Add(this.pbPieChartIcon);
            this.panelPie.Controls.Add(this.lbPieChartLabel);
            this.panelPie.Location = new System.Drawing.Point(12, 123);
            this.panelPie.Name = "panelPie";
            this.panelPie.Size = new System.Drawing.Size(252, 38);
            this.panelPie.TabIndex = 20;
            this.panelPie.Click += new System.EventHandler(this.panelPie_Click);
            this.panelPie.MouseEnter += new System.EventHandler(this.panelPie_MouseEnter);
            this.panelPie.MouseLeave += new System.EventHandler(this.panelPie_MouseLeave);
            // 
            // ChartTypesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 293);
            this.Controls.Add(this.panelPie);
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.panelColumn);
            this.Controls.Add(this.panelBar);
            this.Controls.Add(this.lbChartType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartTypesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Insert Chart";
            ((System.ComponentModel.ISupportInitialize)(this.pbBarChartIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColumnChartIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLineChartIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPieChartIcon)).EndInit();
            this.panelBar.ResumeLayout(false);
            this.panelColumn.ResumeLayout(false);
            this.panelLine.ResumeLayout(false);
            this.panelPie.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
