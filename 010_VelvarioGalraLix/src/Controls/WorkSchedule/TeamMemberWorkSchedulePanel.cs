/*
 * Wraps a WorkSchedulePanel with a button below it. The team member and date set here are passed
 * straight to the inner panel. The button opens the team member planner for the form that holds
 * this control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Velvario.GalraLix.Controls.WorkSchedule;
using Velvario.GalraLix.src.Forms;

namespace Velvario.GalraLix.src.Controls.WorkSchedule
{
    /// <summary>
    /// A team member's month of work schedule, with a button that opens the team member planner.
    /// </summary>
    public class TeamMemberWorkSchedulePanel : UserControl
    {
        private WorkSchedulePanel workSchedulePanel;
        public Button btnOpenTeamMemberPlanner;

        public TeamMemberWorkSchedulePanel()
        {
            InitializeComponent();
            // The caption is set only after InitializeComponent has created the button, because
            // the designer code gives it no text.
            btnOpenTeamMemberPlanner.Text = Global.lang.ValueForKey("kTeamScheduling_TeamMemberPlanner");
        }

        /// <summary>
        /// The e-mail address of the team member shown; null until one is set.
        /// </summary>
        public string TeamMemberEmailAddress { get; private set; }

        public void SetTeamMember(string email)
        {
            // The address is kept here as well as forwarded, because the inner panel is private
            // and this property is the only way callers can read it back.
            TeamMemberEmailAddress = email;
            workSchedulePanel.SetTeamMember(email);
        }

        public void SetDate(DateTime date)
        {
            workSchedulePanel.SetDate(date);
        }

        /// <summary>
        /// Back to the current month.
        /// </summary>
        public void Reset()
        {
            // Passes midnight of today's local date; the team member set earlier is left
            // unchanged.
            workSchedulePanel.SetDate(DateTime.Now.Date);
        }

        private void BtnOpenTeamMemberPlanner_Click(object sender, EventArgs e)
        {
            // FindForm returns the form hosting this control, or null if the control is not on a
            // form yet, and that value goes to the planner's Show.
            TeamMemberPlannerDialog.Show(this.FindForm());
        }

        private void InitializeComponent()
        {
            this.workSchedulePanel = new WorkSchedulePanel();
            this.btnOpenTeamMemberPlanner = new Button();
            this.SuspendLayout();
            // 
            // workSchedulePanel
            // 
            this.workSchedulePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.workSchedulePanel.Location = new Point(0, 0);
            this.workSchedulePanel.Name = "workSchedulePanel";
            this.workSchedulePanel.Size = new Size(538, 285);
            this.workSchedulePanel.TabIndex = 0;
            // 
            // btnOpenTeamMemberPlanner
            // 
            this.btnOpenTeamMemberPlanner.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnOpenTeamMemberPlanner.FlatStyle = FlatStyle.Flat;
            this.btnOpenTeamMemberPlanner.Location = new Point(0, 290);
            this.btnOpenTeamMemberPlanner.Name = "btnOpenTeamMemberPlanner";
            this.btnOpenTeamMemberPlanner.Size = new Size(180, 26);
            this.btnOpenTeamMemberPlanner.TabIndex = 1;
            this.btnOpenTeamMemberPlanner.Click += new EventHandler(this.BtnOpenTeamMemberPlanner_Click);
            // 
            // TeamMemberWorkSchedulePanel
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.workSchedulePanel);
            this.Controls.Add(this.btnOpenTeamMemberPlanner);
            this.Name = "TeamMemberWorkSchedulePanel";
            this.Size = new Size(538, 319);
            this.ResumeLayout(false);
        }
    }
}
