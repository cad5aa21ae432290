namespace Velvario.GalraLix.src.Controls.Unify {
    partial class DivisionInformationPanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lbTeamMembers = new TalvaDor.HLabel();
            this.lbDivisionName = new TalvaDor.HLabel();
            this.lbName = new TalvaDor.HLabel();
            this.btnRemove = new TalvaDor.HButton();
            this.gridPanelDivisionTeamMembers1 = new Velvario.GalraLix.Controls.GridPanel.GridPanelDivisionTeamMembers();
            this.tbDivisionName = new TalvaDor.HTextBox();
            this.SuspendLayout();
            // 
            // lbTeamMembers
            // 
            this.lbTeamMembers.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTeamMembers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(30)))));
            this.lbTeamMembers.Location = new System.Drawing.Point(0, 55);
            this.lbTeamMembers.Name = "lbTeamMembers";
            this.lbTeamMembers.Size = new System.Drawing.Size(503, 23);
            this.lbTeamMembers.TabIndex = 5;
            this.lbTeamMembers.Text = "Team Members:";
            this.lbTeamMembers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDivisionName
            // 
            this.lbDivisionName.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDivisionName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(30)))));
            this.lbDivisionName.Location = new System.Drawing.Point(58, 9);
            this.lbDivisionName.Name = "lbDivisionName";
            this.lbDivisionName.Size = new System.Drawing.Size(445, 23);
            this.lbDivisionName.TabIndex = 4;
            this.lbDivisionName.Text = "Division Name";
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(30)))));
            this.lbName.Location = new System.Drawing.Point(0, 9);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(52, 46);
            this.lbName.TabIndex = 3;
            this.lbName.Text = "Name:";
            // 
            // btnRemove
            // 
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnRemove.Location = new System.Drawing.Point(20, 259);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // gridPanelDivisionTeamMembers1
            // 
            this.gridPanelDivisionTeamMembers1.ColumnKey = 0;
            this.gridPanelDivisionTeamMembers1.Header = null;
            this.gridPanelDivisionTeamMembers1.Items = null;
            this.gridPanelDivisionTeamMembers1.Location = new System.Drawing.Point(20, 81);
            this.gridPanelDivisionTeamMembers1.Name = "gridPanelDivisionTeamMembers1";
            this.gridPanelDivisionTeamMembers1.RowMaxCount = 0;
            ((Velvario.GalraLix.Controls.GridPanel.GridPanel)this.gridPanelDivisionTeamMembers1).SelectedCell = "";
            this.gridPanelDivisionTeamMembers1.SelectedCellPoint = new System.Drawing.Point(0, 0);
            this.gridPanelDivisionTeamMembers1.SelectedHeader = 0;
            this.gridPanelDivisionTeamMembers1.SelectedIndex = 0;
            this.gridPanelDivisionTeamMembers1.Size = new System.Drawing.Size(483, 172);
            this.gridPanelDivisionTeamMembers1.TabIndex = 1;
            this.gridPanelDivisionTeamMembers1.TabStop = true;
            this.gridPanelDivisionTeamMembers1.VisibleRows = 0;
            this.gridPanelDivisionTeamMembers1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // 
            // tbDivisionName
            // 
            this.tbDivisionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDivisionName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbDivisionName.Location = new System.Drawing.Point(61, 8);
            this.tbDivisionName.Name = "tbDivisionName";
            this.tbDivisionName.Size = new System.Drawing.Size(442, 20);
            this.tbDivisionName.TabIndex = 0;
            this.tbDivisionName.Visible = false;
            // 
            // DivisionInformationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbDivisionName);
            this.Controls.Add(this.tbDivisionName);
            this.Controls.Add(this.gridPanelDivisionTeamMembers1);
            this.Controls.Add(this.lbTeamMembers);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.btnRemove);
            this.Name = "DivisionInformationPanel";
            this.Size = new System.Drawing.Size(509, 291);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Velvario.GalraLix.Controls.GridPanel.GridPanelDivisionTeamMembers gridPanelDivisionTeamMembers1;
        private TalvaDor.HLabel lbTeamMembers;
        private TalvaDor.HLabel lbDivisionName;
        private TalvaDor.HLabel lbName;
        private TalvaDor.HButton btnRemove;
        private TalvaDor.HTextBox tbDivisionName;
    }
}
