/*
 * Fixed-size confirmation dialog whose OK and Cancel buttons carry DialogResult values, so
 * ShowDialog returns the user's answer. AcceptButton and CancelButton map Enter and Escape to
 * them.
 */
using System.Windows.Forms;

using Velvario.GalraLix;

namespace VelvarioExportToExcelSharedProject
{
    /// <summary>
    /// Asks the user to confirm assignment rows in the output; OK keeps the option.
    /// </summary>
    public class IncludeAssignmentsAsRowsForm : Form
    {
        public IncludeAssignmentsAsRowsForm()
        {
            // InitializeComponent must come first because it writes the English texts that these
            // localized ones replace.
            InitializeComponent();
            Text = Global.lang.ValueForKey("kExportExcel_Wizard");
            messageLabel.Text = Global.lang.ValueForKey("kExportExcel_IncludeAssignmentRowsMessage");
            okButton.Text = Global.lang.ValueForKey("kOK");
            cancelButton.Text = Global.lang.ValueForKey("kCancel");
        }

        private void InitializeComponent()
        {
            this.messageLabel = new TalvaDor.HLabel();
            this.okButton = new TalvaDor.HButton();
            this.cancelButton = new TalvaDor.HButton();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(20, 20);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(360, 60);
            this.messageLabel.Text = "Each task and resource row will be followed by a row for each of its assignments.";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(224, 95);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(305, 95);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // IncludeAssignmentsAsRowsForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(400, 135);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IncludeAssignmentsAsRowsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private TalvaDor.HLabel messageLabel;
        private TalvaDor.HButton okButton;
        private TalvaDor.HButton cancelButton;
    }
}
