using Velvario.GalraLix.src.Controls.WorkSchedule;

namespace Velvario.GalraLix.src.Forms
{
    partial class TeamMemberWorkScheduleDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lbForTeamMember = new TalvaDor.HLabel();
            this.cbTeamMember = new TalvaDor.HComboBox();
            this.workSchedulePanel = new TeamMemberWorkSchedulePanel();
            this.SuspendLayout();
            // 
            // lbForTeamMember
            // 
            this.lbForTeamMember.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbForTeamMember.Location = new System.Drawing.Point(12, 15);
            this.lbForTeamMember.Name = "lbForTeamMember";
            this.lbForTeamMember.Size = new System.Drawing.Size(160, 13);
            this.lbForTeamMember.TabIndex = 0;
            this.lbForTeamMember.Text = "For team member:";
            // 
            // cbTeamMember
            // 
            this.cbTeamMember.BorderColor = System.Drawing.Color.Black;
            this.cbTeamMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTeamMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTeamMember.FormattingEnabled = true;
            this.cbTeamMember.Location = new System.Drawing.Point(178, 12);
            this.cbTeamMember.Name = "cbTeamMember";
            this.cbTeamMember.Size = new System.Drawing.Size(369, 21);
            this.cbTeamMember.TabIndex = 4;
            this.cbTeamMember.SelectedIndexChanged += new System.EventHandler(this.cbTeamMember_SelectedIndexChanged);
            // 
            // workSchedulePanel
            // 
            this.workSchedulePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.workSchedulePanel.Location = new System.Drawing.Point(12, 39);
            this.workSchedulePanel.Name = "workSchedulePanel";
            this.workSchedulePanel.Size = new System.Drawing.Size(538, 319);
            this.workSchedulePanel.TabIndex = 5;
            // 
            // TeamMemberWorkScheduleDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(559, 364);
            this.Controls.Add(this.workSchedulePanel);
            this.Controls.Add(this.cbTeamMember);
            this.Controls.Add(this.lbForTeamMember);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TeamMemberWorkScheduleDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Work Schedule Calendar";
            this.Load += new System.EventHandler(this.TeamMemberWorkScheduleDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private TalvaDor.HLabel lbForTeamMember;
        private TalvaDor.HComboBox cbTeamMember;
        private TeamMemberWorkSchedulePanel workSchedulePanel;
    }
}
