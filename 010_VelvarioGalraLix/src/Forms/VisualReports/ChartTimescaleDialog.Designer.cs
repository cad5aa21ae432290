namespace Velvario.GalraLix.src.Forms.VisualReports {
    partial class ChartTimescaleDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TalvaDor.HButton btnOk;
        private TalvaDor.HButton btnCancel;
        private TalvaDor.HLabel lbUnits;
        private TalvaDor.HLabel lbDateFormat;
        private TalvaDor.HLabel lbCount;
        private TalvaDor.HLabel lbStart;
        private TalvaDor.HLabel lbFinish;
        private TalvaDor.HComboBox cbUnits;
        private TalvaDor.HComboBox cbDateFormat;
        private TalvaDor.HSimpleUpAndDown count;
        private TalvaDor.HDatePicker dpStart;
        private TalvaDor.HDatePicker dpFinish;
        private TalvaDor.HButton btnHelp;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnOk = new TalvaDor.HButton();
            this.btnCancel = new TalvaDor.HButton();
            this.lbUnits = new TalvaDor.HLabel();
            this.lbDateFormat = new TalvaDor.HLabel();
            this.lbCount = new TalvaDor.HLabel();
            this.lbStart = new TalvaDor.HLabel();
            this.lbFinish = new TalvaDor.HLabel();
            this.cbUnits = new TalvaDor.HComboBox();
            this.cbDateFormat = new TalvaDor.HComboBox();
            this.count = new TalvaDor.HSimpleUpAndDown();
            this.dpStart = new TalvaDor.HDatePicker();
            this.dpFinish = new TalvaDor.HDatePicker();
            this.btnHelp = new TalvaDor.HButton();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOk.Location = new System.Drawing.Point(114, 171);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(195, 171);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lbUnits
            // 
            this.lbUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbUnits.Location = new System.Drawing.Point(12, 12);
            this.lbUnits.Name = "lbUnits";
            this.lbUnits.Size = new System.Drawing.Size(100, 21);
            this.lbUnits.TabIndex = 2;
            this.lbUnits.Text = "Units:";
            this.lbUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDateFormat
            // 
            this.lbDateFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbDateFormat.Location = new System.Drawing.Point(12, 39);
            this.lbDateFormat.Name = "lbDateFormat";
            this.lbDateFormat.Size = new System.Drawing.Size(100, 21);
            this.lbDateFormat.TabIndex = 3;
            this.lbDateFormat.Text = "Date format:";
            this.lbDateFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCount
            // 
            this.lbCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbCount.Location = new System.Drawing.Point(12, 66);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(100, 21);
            this.lbCount.TabIndex = 4;
            this.lbCount.Text = "Count:";
            this.lbCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbStart
            // 
            this.lbStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbStart.Location = new System.Drawing.Point(12, 93);
            this.lbStart.Name = "lbStart";
            this.lbStart.Size = new System.Drawing.Size(100, 21);
            this.lbStart.TabIndex = 5;
            this.lbStart.Text = "Start:";
            this.lbStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFinish
            // 
            this.lbFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbFinish.Location = new System.Drawing.Point(12, 120);
            this.lbFinish.Name = "lbFinish";
            this.lbFinish.Size = new System.Drawing.Size(100, 21);
            this.lbFinish.TabIndex = 6;
            this.lbFinish.Text = "Finish:";
            this.lbFinish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbUnits
            // 
            this.cbUnits.BorderColor = System.Drawing.Color.Black;
            this.cbUnits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUnits.FormattingEnabled = true;
            this.cbUnits.Location = new System.Drawing.Point(118, 12);
            this.cbUnits.Name = "cbUnits";
            this.cbUnits.Size = new System.Drawing.Size(150, 21);
            this.cbUnits.TabIndex = 7;
            // 
            // cbDateFormat
            // 
            this.cbDateFormat.BorderColor = System.Drawing.Color.Black;
            this.cbDateFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDateFormat.FormattingEnabled = true;
            this.cbDateFormat.Location = new System.Drawing.Point(118, 39);
            this.cbDateFormat.Name = "cbDateFormat";
            this.cbDateFormat.Size = new System.Drawing.Size(150, 21);
            this.cbDateFormat.TabIndex = 8;
            // 
            // count
            // 
            this.count.Amount = 0F;
            this.count.IncrementValue = 1F;
            this.count.IsEscapePressed = false;
            this.count.IsValueValid = false;
            this.count.Location = new System.Drawing.Point(118, 66);
            this.count.MaximumAmount = 100F;
            this.count.MinimumAmount = 0F;
            this.count.Name = "count";
            this.count.SelectionLength = 0;
            this.count.SelectionStart = 0;
            this.count.Size = new System.Drawing.Size(150, 21);
            this.count.TabIndex = 9;
            this.count.Text = "count";
            // 
            // dpStart
            // 
            this.dpStart.BackColor = System.Drawing.Color.White;
            this.dpStart.Location = new System.Drawing.Point(118, 93);
            this.dpStart.Margin = new System.Windows.Forms.Padding(0);
            this.dpStart.Name = "dpStart";
            this.dpStart.ReadOnly = false;
            this.dpStart.SelectionLength = 0;
            this.dpStart.SelectionStart = 0;
            this.dpStart.Size = new System.Drawing.Size(150, 21);
            this.dpStart.TabIndex = 10;
            this.dpStart.Text = "dpStart";
            // 
            // dpFinish
            // 
            this.dpFinish.BackColor = System.Drawing.Color.White;
            this.dpFinish.Location = new System.Drawing.Point(118, 120);
            this.dpFinish.Margin = new System.Windows.Forms.Padding(0);
            this.dpFinish.Name = "dpFinish";
            this.dpFinish.ReadOnly = false;
            this.dpFinish.SelectionLength = 0;
            this.dpFinish.SelectionStart = 0;
            this.dpFinish.Size = new System.Drawing.Size(150, 21);
            this.dpFinish.TabIndex = 11;
            this.dpFinish.Text = "dpFinish";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnHelp.Location = new System.Drawing.Point(12, 171);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 12;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ChartTimescaleDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(282, 206);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.dpFinish);
            this.Controls.Add(this.dpStart);
            this.Controls.Add(this.count);
            this.Controls.Add(this.cbDateFormat);
            this.Controls.Add(this.cbUnits);
            this.Controls.Add(this.lbFinish);
            this.Controls.Add(this.lbStart);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.lbDateFormat);
            this.Controls.Add(this.lbUnits);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartTimescaleDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chart Timescale";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
