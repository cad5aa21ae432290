/*
 * Switches a project file's task status method to Custom and lets the user choose which of ten
 * cost fields holds the maximum cost. The constructor stores the file, localizes the texts, fills
 * the combo box with the column names for fixed column IDs, and preselects the ninth entry. Update
 * builds a new status model, renames the matching custom field, refreshes the column titles and
 * status table, notifies the caller, and closes. Help opens an external link and Close just
 * closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Velvario.GalraLix.src.UPS;
using ValdeTra.Mpp;
using ValdeTra.src.support.TaskStatusMethod;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.src.Forms
{
    /// <summary>
    /// 'Update Task Status Method' dialog logic
    /// </summary>
    public class UpdateTaskMethod : Form
    {
        /// <summary>
        /// The order matters: a combo index i is saved as MaxCostFieldId i + 1, so index 8 (column
        /// 263) becomes field 9.
        /// </summary>
        private static readonly int[] costColumns = { 106, 107, 108, 258, 259, 260, 261, 262, 263, 264 };

        /// <summary>
        /// This has to be assigned before SetLanguage, which reads its Lang.
        /// </summary>
        private MPPFile mppFile;

        /// <summary>
        /// The on update button was pressed
        /// Used to call some actions when user press update button 
        /// </summary>
        public Action UpdateButtonWasPressed;

        private IContainer components;
        private TalvaDor.HLabel labelMess1;
        private TalvaDor.HLabel labelMess2;
        private TalvaDor.HComboBox comboBoxMaxCost;
        private TalvaDor.HLabel labelMaxCost;
        private TalvaDor.HButton buttonHelp;
        private TalvaDor.HButton buttonClose;
        private TalvaDor.HButton buttonUpdate;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateTaskMethod"/> class.
        /// </summary>
        /// <param name="mfile">The MPP file.</param>
        public UpdateTaskMethod(MPPFile mfile)
        {
            this.mppFile = mfile;

            this.InitializeComponent();

            this.SetLanguage();

            foreach (var colId in costColumns)
            {
                // First throws InvalidOperationException if any listed ID is missing from
                // ColumnsTaskTitle, so all ten IDs must exist in the file.
                var col = mppFile.ColumnsTaskTitle.First(c => c.ID == colId);
                this.comboBoxMaxCost.Items.Add(col.Name);
            }

            // Index 8 is valid only because exactly ten names were added just above.
            this.comboBoxMaxCost.SelectedIndex = 8;

            buttonUpdate.Click += (s, e) =>
            {
                // The existing StatusTableId is carried into the new model so that the status
                // table is kept while the method and cost field change.
                mppFile.ProjectTaskStatusMethod.SetTaskStatusMethod(new TaskStatusMethodModel { TaskStatusMethodType = ProjectTaskStatusMethod.Custom, MaxCostFieldId = this.comboBoxMaxCost.SelectedIndex + 1, StatusTableId = mppFile.ProjectTaskStatusMethod.StatusTableId });
                ((CustomField)mppFile.Task_Custom_Fields[this.mppFile.ProjectTaskStatusMethod.MaxCostCustomFieldId]).Name = mppFile.Lang.ValueForKey("kMax_Cost");
                mppFile.SetColumnsTitle();
                // The status table is rebuilt after the titles are refreshed, so it sees the
                // renamed field.
                mppFile.InitStatusTable(mppFile.GetStatusTableName(), false);
                // The callback can be null and runs before Close, while the dialog still exists.
                this.UpdateButtonWasPressed?.Invoke();
                this.Close();
            };

            this.buttonHelp.Click += (sender, e) => {PCUtils.OpenUrl(ExternalFunkLinkBuilder.GetLink(382)); };
            this.buttonClose.Click += (s, e) => this.Close();
        }

        /// <summary>
        /// Setups language
        /// </summary>
        public void SetLanguage()
        {
            this.Text = mppFile.Lang.ValueForKey("kUpdate_Task_Status_Dialog");
            // A colon is appended to the localized caption.
            this.labelMaxCost.Text = mppFile.Lang.ValueForKey("kMax_Cost_Field") + ":";
            this.buttonUpdate.Text = MainSolo.SetButtonTitleText(this.buttonUpdate, mppFile.Lang.ValueForKey("kUpdate"));
            this.buttonClose.Text = mppFile.Lang.ValueForKey("kFile_Close");
            this.buttonHelp.Text = mppFile.Lang.ValueForKey("kHelp");
            this.labelMess1.Text = mppFile.Lang.ValueForKey("kUpdate_Task_Status_Dialog_Message1");
            this.labelMess2.Text = mppFile.Lang.ValueForKey("kUpdate_Task_Status_Dialog_Msg2");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.labelMess1 = new TalvaDor.HLabel();
            this.labelMess2 = new TalvaDor.HLabel();
            this.comboBoxMaxCost = new TalvaDor.HComboBox();
            this.labelMaxCost = new TalvaDor.HLabel();
            this.buttonHelp = new TalvaDor.HButton();
            this.buttonClose = new TalvaDor.HButton();
            this.buttonUpdate = new TalvaDor.HButton();
            this.SuspendLayout();
            // 
            // labelMess1
            // 
            this.labelMess1.AutoSize = true;
            this.labelMess1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelMess1.Location = new System.Drawing.Point(23, 30);
            this.labelMess1.MaximumSize = new System.Drawing.Size(490, 100);
            this.labelMess1.Name = "labelMess1";
            this.labelMess1.Size = new System.Drawing.Size(490, 100);
            this.labelMess1.TabIndex = 0;
            // 
            // labelMess2
            // 
            this.labelMess2.AutoSize = true;
            this.labelMess2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelMess2.Location = new System.Drawing.Point(23, 107);
            this.labelMess2.MaximumSize = new System.Drawing.Size(490, 100);
            this.labelMess2.Name = "labelMess2";
            this.labelMess2.Size = new System.Drawing.Size(490, 100);
            this.labelMess2.TabIndex = 1;
            // 
            // comboBoxMaxCost
            // 
            this.comboBoxMaxCost.BorderColor = System.Drawing.Color.Black;
            this.comboBoxMaxCost.FormattingEnabled = false;
            this.comboBoxMaxCost.Location = new System.Drawing.Point(333, 143);
            this.comboBoxMaxCost.Name = "comboBoxMaxCost";
            this.comboBoxMaxCost.Size = new System.Drawing.Size(173, 24);
            this.comboBoxMaxCost.TabIndex = 2;
            this.comboBoxMaxCost.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // labelMaxCost
            // 
            this.labelMaxCost.AutoSize = true;
            this.labelMaxCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelMaxCost.Location = new System.Drawing.Point(23, 145);
            this.labelMaxCost.Name = "labelMaxCost";
            this.labelMaxCost.Size = new System.Drawing.Size(103, 17);
            this.labelMaxCost.TabIndex = 3;
            this.labelMaxCost.Text = "Max Cost Field:";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonHelp.Location = new System.Drawing.Point(23, 198);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 4;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonClose.Location = new System.Drawing.Point(333, 198);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonUpdate.Location = new System.Drawing.Point(431, 198);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
            this.buttonUpdate.TabIndex = 6;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            // 
            // UpdateTaskMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 236);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelMaxCost);
            this.Controls.Add(this.comboBoxMaxCost);
            this.Controls.Add(this.labelMess2);
            this.Controls.Add(this.labelMess1);
            this.Location = new System.Drawing.Point(1000, 200);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
            this.Name = "UpdateTaskMethod";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowIcon = false;
            this.ResizeRedraw = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
