using Velvario.GalraLix.src.Controls.WorkSchedule;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;
using System;
using System.Linq;
using System.Windows.Forms;
using static UPSClient_PCL.SubscriptionResponse;

namespace Velvario.GalraLix.src.Forms
{
    public partial class TeamMemberWorkScheduleDialog : Form
    {
        #region Instance data


        private TeamMember[] m_TeamMembers = new TeamMember[0];
        private string m_SelectedTeamMemberEmail;
        #endregion

        #region Constructor
        // Add a parameter for the email of the team member this dialog should open by default.
        public TeamMemberWorkScheduleDialog(string selectedTeamMemberEmail = null)
        {
            // Subscribed before InitializeComponent, so this tracking handler runs ahead of the
            // designer-wired TeamMemberWorkScheduleDialog_Load.
            Load += delegate {
                Tracking.Track_DialogOpened(GetType().Name);
            };

            // Asigns the incoming email parameter to the member variable selectedTeamMemberEmail.
            m_SelectedTeamMemberEmail = selectedTeamMemberEmail;
            InitializeComponent();

            // Must follow InitializeComponent, which creates workSchedulePanel; Show may hide the
            // button again afterwards.
            workSchedulePanel.btnOpenTeamMemberPlanner.Visible = !Global.app.mFile.IsDashboardFile;
        }

        #endregion

        #region Events

        #region Button events

        private void TeamMemberWorkScheduleDialog_Load(object sender, EventArgs e)
        {
            SetLanguage();

            // Get the team members first so we can populate the combo box.
            m_TeamMembers = UPSHelper.Instance.TeamMembers.ToArray();
            if (m_TeamMembers.Length > 0)
            {
                // Items are added in m_TeamMembers order, so a combo index is also an array index,
                // which GetSelectedTeamMember relies on. Setting SelectedIndex raises
                // SelectedIndexChanged, which hands the first member to the panel.
                cbTeamMember.Items.AddRange(m_TeamMembers.Select(tm => string.Format("{0} ({1})", tm.Name, tm.Email.ToLower())).ToArray());
                cbTeamMember.SelectedIndex = 0;
            }

            workSchedulePanel.SetDate(DateTime.Now.Date);


            // Selects the combobox item that aligns with the incoming team member email.
            // If incoming email doesn't match any team member in the UPS team, default the team member selection to the first index.

        

            if (!string.IsNullOrEmpty(m_SelectedTeamMemberEmail))
            {
                // The match ignores case, since the combo shows emails lowercased and the
                // selection handler stores them lowercased.
                var selectedTeamMember = m_TeamMembers.FirstOrDefault(member => member.Email.Equals(m_SelectedTeamMemberEmail, StringComparison.InvariantCultureIgnoreCase));

                if (selectedTeamMember != null)
                {
                    cbTeamMember.SelectedIndex = Array.IndexOf(m_TeamMembers, selectedTeamMember);
                }
                    
            }

        }
        #endregion

        #region Helpers

        void SetLanguage()
        {
            this.Text = Global.lang.ValueForKey("kTeamScheduling_WorkScheduleCalendar");
            lbForTeamMember.Text = Global.lang.ValueForKey("kTeamScheduling_ForTeamMember");
        }


        public TeamMember GetSelectedTeamMember()
        {
            // Returns null for an empty team, where SelectedIndex stays -1.
            if (cbTeamMember.SelectedIndex < 0 || cbTeamMember.SelectedIndex >= m_TeamMembers.Length)
                return null;
            return m_TeamMembers[cbTeamMember.SelectedIndex];
        }


        #endregion Helpers
        #endregion Events

        #region Possibly static methods

        private void cbTeamMember_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedTeamMember = GetSelectedTeamMember();
            workSchedulePanel.SetTeamMember(selectedTeamMember?.Email.ToLower());

            // Resets the m_SelectedTeamMemberEmail each time a user selects a new team member to view.
            m_SelectedTeamMemberEmail = selectedTeamMember?.Email.ToLower();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a bare Escape cancels; Escape with a modifier goes to the base handling.
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void HideOpenTeamPlannerDialog()
        {
            workSchedulePanel.btnOpenTeamMemberPlanner.Visible = false;
        }

        /// <summary>
        /// When not logged in, the callback calls Show again with the same arguments, so both
        /// checks run again after sign-in. Non-business teams get the upgrade prompt and no dialog.
        /// </summary>
        public static void Show(Control owner, string selectedTeamMemberEmail = null)
        {
            var ups = UPSHelper.Instance;
            if (!ups.IsLoggedIn())
            {
                ups.ShowGetStartedDialog(global::Velvario.GalraLix.src.Utils.HTrack.Events.HPP_WhyUpgrade_TeamMemberWorkSchedule, showGetStartedToStartTrial: false, openActionCallback: () =>
                {
                    Show(owner, selectedTeamMemberEmail);
                });
                return;
            }
            if (!ups.IsTeamTypeBusiness())
            {
                ups.ShowBusinessPlanUpgrade(global::Velvario.GalraLix.src.Utils.HTrack.Events.HPP_WhyUpgrade_TeamMemberWorkSchedule);
                return;
            }

            using (var dialog = new TeamMemberWorkScheduleDialog(selectedTeamMemberEmail))
            {
                if(owner is TeamMemberPlannerDialog)
                    dialog.HideOpenTeamPlannerDialog();
                dialog.ShowDialog(owner);
            }
        }

        #endregion
    }
}
