namespace Velvario.GalraLix.Forms {
    public partial class OpenResourcePool {
        private global::System.ComponentModel.IContainer components;
        private global::TalvaDor.HButton buttonOK;
        private global::TalvaDor.HButton buttonCancel;
        private global::TalvaDor.HRadioButton radioButtonYes;
        private global::TalvaDor.HRadioButton radioButtonNo;
        private global::TalvaDor.HLabel labelToDo;
        private global::TalvaDor.HLabel labelCan;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonOK = new global::TalvaDor.HButton();
            this.buttonCancel = new global::TalvaDor.HButton();
            this.radioButtonYes = new global::TalvaDor.HRadioButton();
            this.radioButtonNo = new global::TalvaDor.HRadioButton();
            this.labelToDo = new global::TalvaDor.HLabel();
            this.labelCan = new global::TalvaDor.HLabel();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new global::System.Drawing.Point(82, 154);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new global::System.Drawing.Size(75, 21);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new global::System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new global::System.Drawing.Point(214, 154);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new global::System.Drawing.Size(75, 21);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // radioButtonYes
            // 
            this.radioButtonYes.AutoSize = true;
            this.radioButtonYes.Checked = true;
            this.radioButtonYes.Location = new global::System.Drawing.Point(22, 83);
            this.radioButtonYes.MaximumSize = new global::System.Drawing.Size(345, 0);
            this.radioButtonYes.Name = "radioButtonYes";
            this.radioButtonYes.Size = new global::System.Drawing.Size(326, 16);
            this.radioButtonYes.TabIndex = 0;
            this.radioButtonYes.Text = "Open resource pool to see assignments across all sharer files.";
            this.radioButtonYes.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonYes.UseVisualStyleBackColor = true;
            // 
            // radioButtonNo
            // 
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Checked = false;
            this.radioButtonNo.Location = new global::System.Drawing.Point(22, 113);
            this.radioButtonNo.MaximumSize = new global::System.Drawing.Size(340, 0);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new global::System.Drawing.Size(144, 16);
            this.radioButtonNo.TabIndex = 1;
            this.radioButtonNo.Text = "Do not open other files.";
            this.radioButtonNo.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonNo.UseVisualStyleBackColor = true;
            // 
            // labelToDo
            // 
            this.labelToDo.AutoSize = true;
            this.labelToDo.Location = new global::System.Drawing.Point(20, 14);
            this.labelToDo.MaximumSize = new global::System.Drawing.Size(345, 0);
            this.labelToDo.Name = "labelToDo";
            this.labelToDo.Size = new global::System.Drawing.Size(345, 26);
            this.labelToDo.TabIndex = 4;
            this.labelToDo.Text = "This file shares resources  from a resource pool. What do you want to do?" +
    "";
            // 
            // labelCan
            // 
            this.labelCan.AutoSize = true;
            this.labelCan.Location = new global::System.Drawing.Point(20, 60);
            this.labelCan.Name = "labelCan";
            this.labelCan.Size = new global::System.Drawing.Size(49, 13);
            this.labelCan.TabIndex = 5;
            this.labelCan.Text = "You can:";
            // 
            // OpenResourcePool
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new global::System.Drawing.Size(370, 213);
            this.Controls.Add(this.labelCan);
            this.Controls.Add(this.labelToDo);
            this.Controls.Add(this.radioButtonNo);
            this.Controls.Add(this.radioButtonYes);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.DoubleBuffered = true;
            this.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenResourcePool";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Resource Pool Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
