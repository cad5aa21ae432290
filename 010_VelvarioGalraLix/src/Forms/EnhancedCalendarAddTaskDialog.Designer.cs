namespace Velvario.GalraLix.src.Forms
{
    partial class EnhancedCalendarAddTaskDialog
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
            this.nameLabel = new TalvaDor.HLabel();
            this.startLabel = new TalvaDor.HLabel();
            this.finishLabel = new TalvaDor.HLabel();
            this.nameTextBox = new TalvaDor.HTextBox();
            this.startPicker = new TalvaDor.HDatePicker();
            this.finishPicker = new TalvaDor.HDatePicker();
            this.cancelButton = new TalvaDor.HButton();
            this.oKButton = new TalvaDor.HButton();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.nameLabel.Location = new System.Drawing.Point(12, 31);
            this.nameLabel.Name = "NameLabel";
            this.nameLabel.Size = new System.Drawing.Size(45, 17);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Name";
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.startLabel.Location = new System.Drawing.Point(12, 73);
            this.startLabel.Name = "StartLabel";
            this.startLabel.Size = new System.Drawing.Size(38, 17);
            this.startLabel.TabIndex = 1;
            this.startLabel.Text = "Start";
            // 
            // finishLabel
            // 
            this.finishLabel.AutoSize = true;
            this.finishLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.finishLabel.Location = new System.Drawing.Point(12, 113);
            this.finishLabel.Name = "FinishLabel";
            this.finishLabel.Size = new System.Drawing.Size(45, 17);
            this.finishLabel.TabIndex = 2;
            this.finishLabel.Text = "Finish";
            // 
            // nameTextBox
            // 
            this.nameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.nameTextBox.Location = new System.Drawing.Point(89, 31);
            this.nameTextBox.Name = "NameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(269, 23);
            this.nameTextBox.TabIndex = 3;
            // 
            // startPicker
            // 
            this.startPicker.BackColor = System.Drawing.Color.White;
            this.startPicker.CloseToolStripOnClick = true;
            this.startPicker.DateTime = new System.DateTime(((long)(0)));
            this.startPicker.Format = null;
            this.startPicker.IsDateTimeSet = true;
            this.startPicker.IsForFinishDate = false;
            this.startPicker.IsForProjectStartDate = false;
            this.startPicker.IsManual = false;
            this.startPicker.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            this.startPicker.IsMonthForSelectedDateTimeDisplayed = false;
            this.startPicker.IsTimeEditorAllowed = true;
            this.startPicker.Location = new System.Drawing.Point(89, 70);
            this.startPicker.Margin = new System.Windows.Forms.Padding(0);
            this.startPicker.MaxDate = new System.DateTime(((long)(0)));
            this.startPicker.MinDate = new System.DateTime(((long)(0)));
            this.startPicker.MppFile = null;
            this.startPicker.Name = "StartPicker";
            this.startPicker.ReadOnly = false;
            this.startPicker.SelectionLength = 0;
            this.startPicker.SelectionStart = 0;
            this.startPicker.Size = new System.Drawing.Size(269, 23);
            this.startPicker.TabIndex = 4;
            this.startPicker.Text = "hDatePicker1";
            // 
            // finishPicker
            // 
            this.finishPicker.BackColor = System.Drawing.Color.White;
            this.finishPicker.CloseToolStripOnClick = true;
            this.finishPicker.DateTime = new System.DateTime(((long)(0)));
            this.finishPicker.Format = null;
            this.finishPicker.IsDateTimeSet = true;
            this.finishPicker.IsForFinishDate = false;
            this.finishPicker.IsForProjectStartDate = false;
            this.finishPicker.IsManual = false;
            this.finishPicker.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            this.finishPicker.IsMonthForSelectedDateTimeDisplayed = false;
            this.finishPicker.IsTimeEditorAllowed = true;
            this.finishPicker.Location = new System.Drawing.Point(89, 110);
            this.finishPicker.Margin = new System.Windows.Forms.Padding(0);
            this.finishPicker.MaxDate = new System.DateTime(((long)(0)));
            this.finishPicker.MinDate = new System.DateTime(((long)(0)));
            this.finishPicker.MppFile = null;
            this.finishPicker.Name = "FinishPicker";
            this.finishPicker.ReadOnly = false;
            this.finishPicker.SelectionLength = 0;
            this.finishPicker.SelectionStart = 0;
            this.finishPicker.Size = new System.Drawing.Size(269, 23);
            this.finishPicker.TabIndex = 5;
            this.finishPicker.Text = "hDatePicker1";
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cancelButton.Location = new System.Drawing.Point(283, 150);
            this.cancelButton.Name = "CancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // oKButton
            // 
            this.oKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.oKButton.Location = new System.Drawing.Point(195, 150);
            this.oKButton.Name = "OKButton";
            this.oKButton.Size = new System.Drawing.Size(75, 23);
            this.oKButton.TabIndex = 7;
            this.oKButton.Text = "OK";
            this.oKButton.UseVisualStyleBackColor = true;
            this.oKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // EnhancedCalendarAddTaskDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 190);
            this.Controls.Add(this.oKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.finishPicker);
            this.Controls.Add(this.startPicker);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.finishLabel);
            this.Controls.Add(this.startLabel);
            this.Controls.Add(this.nameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EnhancedCalendarAddTaskDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Add Task";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TalvaDor.HLabel nameLabel;
        private TalvaDor.HLabel startLabel;
        private TalvaDor.HLabel finishLabel;
        private TalvaDor.HTextBox nameTextBox;
        private TalvaDor.HDatePicker startPicker;
        private TalvaDor.HDatePicker finishPicker;
        private TalvaDor.HButton cancelButton;
        private TalvaDor.HButton oKButton;
    }
}
