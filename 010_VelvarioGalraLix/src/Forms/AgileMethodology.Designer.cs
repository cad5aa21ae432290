namespace Velvario.GalraLix.src.Forms
{
    partial class AgileMethodology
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
            this.cancelBtn = new TalvaDor.HButton();
            this.helpBtn = new TalvaDor.HButton();
            this.okBtn = new TalvaDor.HButton();
            this.scrumRadioBtn = new TalvaDor.HRadioButton();
            this.kanbanRadioBtn = new TalvaDor.HRadioButton();
            this.noneRadioBtn = new TalvaDor.HRadioButton();
            this.scrumIcon = new System.Windows.Forms.PictureBox();
            this.selectMethodologyLabel = new TalvaDor.HLabel();
            this.kanbanIcon = new System.Windows.Forms.PictureBox();
            this.noneIcon = new System.Windows.Forms.PictureBox();
            this.scrumDescriptionLabel = new TalvaDor.HLabel();
            this.kanbanDescriptionLabel = new TalvaDor.HLabel();
            ((System.ComponentModel.ISupportInitialize)(this.scrumIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kanbanIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noneIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.Location = new System.Drawing.Point(399, 235);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // helpBtn
            // 
            this.helpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpBtn.Location = new System.Drawing.Point(10, 235);
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(75, 23);
            this.helpBtn.Text = "Help";
            this.helpBtn.UseVisualStyleBackColor = true;
            this.helpBtn.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.Location = new System.Drawing.Point(314, 235);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 4;
            this.okBtn.Text = "Ok";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // scrumRadioBtn
            // 
            this.scrumRadioBtn.AutoSize = true;
            this.scrumRadioBtn.Location = new System.Drawing.Point(50, 40);
            this.scrumRadioBtn.Name = "scrumRadioBtn";
            this.scrumRadioBtn.Size = new System.Drawing.Size(55, 17);
            this.scrumRadioBtn.TabIndex = 1;
            this.scrumRadioBtn.TabStop = true;
            this.scrumRadioBtn.Text = "Scrum";
            this.scrumRadioBtn.UseVisualStyleBackColor = true;
            // 
            // kanbanRadioBtn
            // 
            this.kanbanRadioBtn.AutoSize = true;
            this.kanbanRadioBtn.Location = new System.Drawing.Point(50, 113);
            this.kanbanRadioBtn.Name = "kanbanRadioBtn";
            this.kanbanRadioBtn.Size = new System.Drawing.Size(62, 17);
            this.kanbanRadioBtn.TabIndex = 2;
            this.kanbanRadioBtn.TabStop = true;
            this.kanbanRadioBtn.Text = "Kanban";
            this.kanbanRadioBtn.UseVisualStyleBackColor = true;
            // 
            // noneRadioBtn
            // 
            this.noneRadioBtn.AutoSize = true;
            this.noneRadioBtn.Location = new System.Drawing.Point(50, 186);
            this.noneRadioBtn.Name = "noneRadioBtn";
            this.noneRadioBtn.Size = new System.Drawing.Size(51, 17);
            this.noneRadioBtn.TabIndex = 3;
            this.noneRadioBtn.TabStop = true;
            this.noneRadioBtn.Text = "None";
            this.noneRadioBtn.UseVisualStyleBackColor = true;
            // 
            // scrumIcon
            // 
            this.scrumIcon.Image = global::Velvario.GalraLix.Properties.Resources.manage;
            this.scrumIcon.Location = new System.Drawing.Point(12, 40);
            this.scrumIcon.Name = "scrumIcon";
            this.scrumIcon.Size = new System.Drawing.Size(32, 32);
            this.scrumIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.scrumIcon.TabIndex = 5;
            this.scrumIcon.TabStop = false;
            // 
            // selectMethodologyLabel
            // 
            this.selectMethodologyLabel.AutoSize = true;
            this.selectMethodologyLabel.Location = new System.Drawing.Point(12, 9);
            this.selectMethodologyLabel.Name = "selectMethodologyLabel";
            this.selectMethodologyLabel.Size = new System.Drawing.Size(112, 13);
            this.selectMethodologyLabel.TabIndex = 0;
            this.selectMethodologyLabel.Text = "Select a methodology:";
            // 
            // kanbanIcon
            // 
            this.kanbanIcon.Image = global::Velvario.GalraLix.Properties.Resources.planning;
            this.kanbanIcon.Location = new System.Drawing.Point(12, 113);
            this.kanbanIcon.Name = "kanbanIcon";
            this.kanbanIcon.Size = new System.Drawing.Size(32, 32);
            this.kanbanIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.kanbanIcon.TabIndex = 7;
            this.kanbanIcon.TabStop = false;
            // 
            // noneIcon
            // 
            this.noneIcon.Image = global::Velvario.GalraLix.Properties.Resources.GanttChartView;
            this.noneIcon.Location = new System.Drawing.Point(12, 186);
            this.noneIcon.Name = "noneIcon";
            this.noneIcon.Size = new System.Drawing.Size(32, 32);
            this.noneIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.noneIcon.TabIndex = 8;
            this.noneIcon.TabStop = false;
            // 
            // scrumDescriptionLabel
            // 
            this.scrumDescriptionLabel.Location = new System.Drawing.Point(66, 60);
            this.scrumDescriptionLabel.Name = "scrumDescriptionLabel";
            this.scrumDescriptionLabel.Size = new System.Drawing.Size(398, 50);
            this.scrumDescriptionLabel.TabIndex = 9;
            this.scrumDescriptionLabel.Text = "Scrum is an iterative and incremental framework where you focus on planning, committing and delivering time-boxed chunks of work called sprints.";
            // 
            // kanbanDescriptionLabel
            // 
            this.kanbanDescriptionLabel.Location = new System.Drawing.Point(66, 133);
            this.kanbanDescriptionLabel.Name = "kanbanDescriptionLabel";
            this.kanbanDescriptionLabel.Size = new System.Drawing.Size(398, 50);
            this.kanbanDescriptionLabel.TabIndex = 10;
            this.kanbanDescriptionLabel.Text = "Kanban is a scheduling system where you focus on visualizing your workflow and limiting the amount of work in progress.";
            // 
            // AgileMethodology
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 268);
            this.Controls.Add(this.kanbanDescriptionLabel);
            this.Controls.Add(this.scrumDescriptionLabel);
            this.Controls.Add(this.noneIcon);
            this.Controls.Add(this.kanbanIcon);
            this.Controls.Add(this.selectMethodologyLabel);
            this.Controls.Add(this.scrumIcon);
            this.Controls.Add(this.noneRadioBtn);
            this.Controls.Add(this.kanbanRadioBtn);
            this.Controls.Add(this.scrumRadioBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.helpBtn);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgileMethodology";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AgileMethodology";
            ((System.ComponentModel.ISupportInitialize)(this.scrumIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kanbanIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noneIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TalvaDor.HButton cancelBtn;
        private TalvaDor.HButton helpBtn;
        private TalvaDor.HButton okBtn;
        private TalvaDor.HRadioButton scrumRadioBtn;
        private TalvaDor.HRadioButton kanbanRadioBtn;
        private TalvaDor.HRadioButton noneRadioBtn;
        private System.Windows.Forms.PictureBox scrumIcon;
        private TalvaDor.HLabel selectMethodologyLabel;
        private System.Windows.Forms.PictureBox kanbanIcon;
        private System.Windows.Forms.PictureBox noneIcon;
        private TalvaDor.HLabel scrumDescriptionLabel;
        private TalvaDor.HLabel kanbanDescriptionLabel;
    }
}
