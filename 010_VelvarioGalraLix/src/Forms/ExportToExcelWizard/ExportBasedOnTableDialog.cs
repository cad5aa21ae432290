/*
 * Lists the project's named tables of one kind and reports the chosen one through an event rather
 * than a result property. The constructor fills the list and preselects its first entry; OK raises
 * OkWasPressed and then closes the dialog.
 */
using System;
using System.Windows.Forms;

using ValdeTra.Mpp;

namespace Velvario.GalraLix.src.Forms.ExportToExcelWizard
{
    /// <summary>
    /// Lets the user pick one of the file's task (or resource) tables whose columns become the
    /// export mapping. OK hands the table, or null when none is selected, to OkWasPressed.
    /// </summary>
    public class ExportBasedOnTableDialog : Form
    {
        /// <summary>
        /// Raised before the dialog closes, and never raised on Cancel.
        /// </summary>
        public event Action<Table> OkWasPressed;

        public ExportBasedOnTableDialog(MPPFile file, bool isTaskTable)
        {
            InitializeComponent();
            // Tables without a name are not listed, as in the tables dialog.
            foreach (Table table in file.Tables)
            {
                // With isTaskTable true, only tables whose ResourceFlag is false pass; with false,
                // only tables whose flag is true pass.
                if (!string.IsNullOrEmpty(table.Name) && table.ResourceFlag != isTaskTable)
                {
                    tablesListBox.Items.Add(table);
                }
            }
            if (tablesListBox.Items.Count > 0)
            {
                // Preselected so that OK passes the first table without a click.
                tablesListBox.SelectedIndex = 0;
            }
            SetLanguage();
        }

        private void SetLanguage()
        {
            Text = Global.lang.ValueForKey("kExportExcel_BasedOnTable");
            tablesLabel.Text = Global.lang.ValueForKey("kExportExcel_SelectTable");
            okButton.Text = Global.lang.ValueForKey("kOK");
            cancelButton.Text = Global.lang.ValueForKey("kCancel");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // With an empty list SelectedItem is null, and the cast passes that null on.
            OkWasPressed?.Invoke((Table)tablesListBox.SelectedItem);
            Close();
        }

        private void InitializeComponent()
        {
            this.tablesLabel = new TalvaDor.HLabel();
            this.tablesListBox = new TalvaDor.HListBox();
            this.okButton = new TalvaDor.HButton();
            this.cancelButton = new TalvaDor.HButton();
            this.SuspendLayout();
            // 
            // tablesLabel
            // 
            this.tablesLabel.AutoSize = true;
            this.tablesLabel.Location = new System.Drawing.Point(12, 12);
            this.tablesLabel.Name = "tablesLabel";
            this.tablesLabel.Text = "Select a table:";
            // 
            // tablesListBox
            // 
            this.tablesListBox.DisplayMember = "Name";
            this.tablesListBox.Location = new System.Drawing.Point(12, 32);
            this.tablesListBox.Name = "tablesListBox";
            this.tablesListBox.Size = new System.Drawing.Size(260, 160);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(116, 205);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(197, 205);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ExportBasedOnTableDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 240);
            this.Controls.Add(this.tablesLabel);
            this.Controls.Add(this.tablesListBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportBasedOnTableDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TalvaDor.HLabel tablesLabel;
        private TalvaDor.HListBox tablesListBox;
        private TalvaDor.HButton okButton;
        private TalvaDor.HButton cancelButton;
    }
}
