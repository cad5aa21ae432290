using TalvaDor;

namespace Velvario.GalraLix.src.Forms.Baseline
{
    partial class SetBaseline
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbRollUpBaselines = new TalvaDor.HLabel();
            this.lbCopy = new TalvaDor.HLabel();
            this.lbInto = new TalvaDor.HLabel();
            this.lbFor = new TalvaDor.HLabel();
            this.btnCancel = new TalvaDor.HButton();
            this.btnOk = new TalvaDor.HButton();
            this.btnHelp = new TalvaDor.HButton();
            this.rbEntireProject = new TalvaDor.HRadioButton();
            this.rbSelectedTasks = new TalvaDor.HRadioButton();
            this.rbSetBaseline = new TalvaDor.HRadioButton();
            this.rbSetInterimPlan = new TalvaDor.HRadioButton();
            this.cbAllSummaryTasks = new TalvaDor.HCheckBox();
            this.cbSelectedSummaryTasks = new TalvaDor.HCheckBox();
            this.pnlSet = new System.Windows.Forms.Panel();
            this.pnlFor = new System.Windows.Forms.Panel();
            this.cbbSelectBaseline = new TalvaDor.HComboBox();
            this.cbbSelectCopyInterim = new TalvaDor.HComboBox();
            this.cbbSelectIntoInterim = new TalvaDor.HComboBox();
            this.SuspendLayout();
            // 
            // rbSetBaseline
            // 
            this.rbSetBaseline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbSetBaseline.Location = new System.Drawing.Point(6, 12);
            this.rbSetBaseline.Name = "rbSetBaseline";
            this.rbSetBaseline.Size = new System.Drawing.Size(176, 15);
            this.rbSetBaseline.TabIndex = 7;
            this.rbSetBaseline.TabStop = true;
            this.rbSetBaseline.Text = "Set baseline";
            this.rbSetBaseline.UseVisualStyleBackColor = true;
            this.rbSetBaseline.CheckedChanged += new System.EventHandler(this.rbSetBaseline_CheckedChanged);
            // 
            // cbbSelectBaseline
            // 
            this.cbbSelectBaseline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSelectBaseline.FormattingEnabled = true;
            this.cbbSelectBaseline.Location = new System.Drawing.Point(80, 30);
            this.cbbSelectBaseline.Name = "cbbSelectBaseline";
            this.cbbSelectBaseline.Size = new System.Drawing.Size(303, 17);
            this.cbbSelectBaseline.TabIndex = 15;
            // 
            // rbSetInterimPlan
            // 
            this.rbSetInterimPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbSetInterimPlan.Location = new System.Drawing.Point(6, 57);
            this.rbSetInterimPlan.Name = "rbSetInterimPlan";
            this.rbSetInterimPlan.Size = new System.Drawing.Size(176, 15);
            this.rbSetInterimPlan.TabIndex = 7;
            this.rbSetInterimPlan.TabStop = true;
            this.rbSetInterimPlan.Text = "Set interim plan";
            this.rbSetInterimPlan.UseVisualStyleBackColor = true;
            // 
            // cbbSelectCopyInterim
            // 
            this.cbbSelectCopyInterim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSelectCopyInterim.FormattingEnabled = true;
            this.cbbSelectCopyInterim.Location = new System.Drawing.Point(80, 74);
            this.cbbSelectCopyInterim.Name = "cbbSelectCopyInterim";
            this.cbbSelectCopyInterim.Size = new System.Drawing.Size(303, 17);
            this.cbbSelectCopyInterim.TabIndex = 15;
            // 
            // cbbSelectIntoInterim
            // 
            this.cbbSelectIntoInterim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSelectIntoInterim.FormattingEnabled = true;
            this.cbbSelectIntoInterim.Location = new System.Drawing.Point(80, 100);
            this.cbbSelectIntoInterim.Name = "cbbSelectIntoInterim";
            this.cbbSelectIntoInterim.Size = new System.Drawing.Size(303, 17);
            this.cbbSelectIntoInterim.TabIndex = 15;
            // 
            // lbCopy
            // 
            this.lbCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbCopy.Location = new System.Drawing.Point(25, 77);
            this.lbCopy.Name = "lbCopy";
            this.lbCopy.Size = new System.Drawing.Size(63, 13);
            this.lbCopy.TabIndex = 0;
            this.lbCopy.Text = "Copy:";
            // 
            // lbInto
            // 
            this.lbInto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbInto.Location = new System.Drawing.Point(25, 100);
            this.lbInto.Name = "lbInto";
            this.lbInto.Size = new System.Drawing.Size(63, 13);
            this.lbInto.TabIndex = 0;
            this.lbInto.Text = "Into:";
            // 
            // rbEntireProject
            // 
            this.rbEntireProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbEntireProject.Location = new System.Drawing.Point(25, 27);
            this.rbEntireProject.Name = "rbEntireProject";
            this.rbEntireProject.Size = new System.Drawing.Size(176, 20);
            this.rbEntireProject.TabIndex = 6;
            this.rbEntireProject.TabStop = true;
            this.rbEntireProject.Text = "Entire project";
            this.rbEntireProject.UseVisualStyleBackColor = true;
            this.rbEntireProject.CheckedChanged += new System.EventHandler(this.rbEntireProject_CheckedChanged);
            // 
            // rbSelectedTasks
            // 
            this.rbSelectedTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbSelectedTasks.Location = new System.Drawing.Point(25, 50);
            this.rbSelectedTasks.Name = "rbSelectedTasks";
            this.rbSelectedTasks.Size = new System.Drawing.Size(176, 20);
            this.rbSelectedTasks.TabIndex = 7;
            this.rbSelectedTasks.TabStop = true;
            this.rbSelectedTasks.Text = "Selected tasks";
            this.rbSelectedTasks.UseVisualStyleBackColor = true;
            // 
            // lbRollUpBaselines
            // 
            this.lbRollUpBaselines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbRollUpBaselines.Location = new System.Drawing.Point(50, 202);
            this.lbRollUpBaselines.Name = "lbRollUpBaselines";
            this.lbRollUpBaselines.Size = new System.Drawing.Size(280, 20);
            this.lbRollUpBaselines.TabIndex = 0;
            this.lbRollUpBaselines.Text = "Roll up baselines:";
            // 
            // cbAllSummaryTasks
            // 
            this.cbAllSummaryTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbAllSummaryTasks.Location = new System.Drawing.Point(60, 225);
            this.cbAllSummaryTasks.Name = "cbAllSummaryTasks";
            this.cbAllSummaryTasks.Size = new System.Drawing.Size(250, 20);
            this.cbAllSummaryTasks.TabIndex = 7;
            this.cbAllSummaryTasks.TabStop = true;
            this.cbAllSummaryTasks.Text = "To all summary tasks";
            this.cbAllSummaryTasks.UseVisualStyleBackColor = true;
            // 
            // cbSelectedSummaryTasks
            // 
            this.cbSelectedSummaryTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSelectedSummaryTasks.Location = new System.Drawing.Point(60, 243);
            this.cbSelectedSummaryTasks.Name = "cbAllSummaryTasks";
            this.cbSelectedSummaryTasks.Size = new System.Drawing.Size(330, 20);
            this.cbSelectedSummaryTasks.TabIndex = 7;
            this.cbSelectedSummaryTasks.TabStop = true;
            this.cbSelectedSummaryTasks.Text = "From subtasks into selected summary tasks";
            this.cbSelectedSummaryTasks.UseVisualStyleBackColor = true;
            this.cbSelectedSummaryTasks.Enabled = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(315, 285);
            this.btnCancel.Name = "btnNo";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOk.Location = new System.Drawing.Point(230, 285);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnHelp.Location = new System.Drawing.Point(10, 285);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // pnlSet
            // 
            this.pnlSet.Location = new System.Drawing.Point(9, 3);
            this.pnlSet.Size = new System.Drawing.Size(390, 130);
            this.pnlSet.Controls.Add(this.rbSetBaseline);
            this.pnlSet.Controls.Add(this.rbSetInterimPlan);
            this.pnlSet.Controls.Add(this.cbbSelectBaseline);
            this.pnlSet.Controls.Add(this.cbbSelectCopyInterim);
            this.pnlSet.Controls.Add(this.cbbSelectIntoInterim);
            this.pnlSet.Controls.Add(this.lbCopy);
            this.pnlSet.Controls.Add(this.lbInto);
            this.rbSetBaseline.Checked = true;
            this.rbSetInterimPlan.Checked = false;
            //
            // this.lbFor
            // 
            this.lbFor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbFor.Location = new System.Drawing.Point(6, 6);
            this.lbFor.Name = "lbFor";
            this.lbFor.Size = new System.Drawing.Size(63, 13);
            this.lbFor.TabIndex = 0;
            this.lbFor.Text = "For:";
            //
            // pnlFor
            // 
            this.pnlFor.Location = new System.Drawing.Point(9, 133);
            this.pnlFor.Size = new System.Drawing.Size(340, 70);
            this.pnlFor.Controls.Add(this.lbFor);
            this.pnlFor.Controls.Add(this.rbEntireProject);
            this.pnlFor.Controls.Add(this.rbSelectedTasks);
            this.rbEntireProject.Checked = true;
            this.rbSelectedTasks.Checked = false;
            // 
            // SetBaseline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 316);
            this.Controls.Add(this.pnlSet);
            this.Controls.Add(this.pnlFor);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbSelectedSummaryTasks);
            this.Controls.Add(this.cbAllSummaryTasks);
            this.Controls.Add(this.lbRollUpBaselines);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetBaseline";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Baseline";
            this.ResumeLayout(false);
        }
        #endregion
        #region Variebles

        private HLabel lbRollUpBaselines;
        private HLabel lbCopy;
        private HLabel lbInto;
        private HLabel lbFor;
        private HButton btnCancel;
        private HButton btnOk;
        private HButton btnHelp;
        private HRadioButton rbEntireProject;
        private HRadioButton rbSelectedTasks;
        private HRadioButton rbSetBaseline;
        private HRadioButton rbSetInterimPlan;
        private HCheckBox cbAllSummaryTasks;
        private HCheckBox cbSelectedSummaryTasks;
        private System.Windows.Forms.Panel pnlSet;
        private System.Windows.Forms.Panel pnlFor;
        private HComboBox cbbSelectBaseline;
        private HComboBox cbbSelectCopyInterim;
        private HComboBox cbbSelectIntoInterim;

        #endregion
    }
}
