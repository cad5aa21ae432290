/*
 * Shows the team member list in a modal dialog, either for browsing or, when a set of checked
 * emails is passed in, for picking members. The Load handler builds the data source from those
 * emails, binds it to the list and fetches rows, filtered by the editors-only flag. The add and
 * member-info buttons each open a child dialog. When that dialog returns OK, the list is fetched
 * again and its options are saved to the global settings. In picking mode, the caller reads the
 * choice through GetCheckedTeamMembers after the dialog closes.
 */
using TalvaDor;
using Velvario.GalraLix.src.Controls.Unify.TeamMembersList;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.src.Forms.Unify
{
    public class Team : BaseDialog
    {
        /// <summary>
        /// Null means browsing mode. Any non-null set switches the dialog to picking mode and is
        /// handed unchanged to the data source.
        /// </summary>
        private HashSet<string> _checkedEmails;
        private TeamMembersDataSource m_TeamMembersDataSource;
        private HButton btnClose;
        private HButton btnOpenTeamMemberInfo;
        private HButton btnAddTeamMember;
        private HButton btnOk;
        private TeamMembersList teamMembersList1;
        private HButton btnHelp;
        /// <summary>
        /// One-shot request to open the add dialog. Team_Activated reads it and clears it.
        /// </summary>
        private bool m_OpenAddTeamMember;
        private bool editorsOnly;

        public Team(bool openAddTeamMember = false, HashSet<string> checkedEmails = null, bool showEditorsOnly = false) : base()
        {
            m_OpenAddTeamMember = openAddTeamMember;
            editorsOnly = showEditorsOnly;

            _checkedEmails = checkedEmails;

            InitializeComponent();

            Title = "Team";

            teamMembersList1.Select();

            Load += new EventHandler(Team_Load);
            Activated += new EventHandler(Team_Activated);
            SetupLayout();

            // Picking mode: OK ends the dialog with a result, and the member-info button is
            // hidden.
            if (_checkedEmails != null)
            {
                btnOk.Visible = true;
                btnOpenTeamMemberInfo.Visible = false;
            }

            // Runs after InitializeComponent, so the localized texts replace the designer's
            // English defaults, including the Title set above.
            TranslateStrings();
        }

        void TranslateStrings()
        {
            Title = Global.app.Lang.ValueForKey("kTeam_Title");

            btnAddTeamMember.Text = Global.app.Lang.ValueForKey("BravarenDlg_ManageTeamMembers_AddNewMember");

            btnOpenTeamMemberInfo.Text = Global.app.Lang.ValueForKey("kTeam_OpenTeamMemberInfo");
            btnClose.Text = Global.app.Lang.ValueForKey("kFile_Close");
            btnHelp.Text = Global.app.Lang.ValueForKey("kHelp");
        }

        void Team_Activated(object sender, EventArgs e)
        {
            teamMembersList1.Focus();

            // Activated fires again whenever the form regains focus, for example after the add
            // dialog closes. Clearing the flag before the click stops the add dialog from
            // reopening each time.
            if (m_OpenAddTeamMember)
            {
                m_OpenAddTeamMember = false;
                btnAddTeamMember.PerformClick();
            }
        }

        /// <summary>
        /// The data source is created here rather than in the constructor, so it stays null until
        /// Load runs. The button handlers and GetCheckedTeamMembers rely on it being set. It is
        /// bound to the list before the fetch is awaited.
        /// </summary>
        async void Team_Load(object sender, EventArgs e)
        {
            m_TeamMembersDataSource = new TeamMembersDataSource(_checkedEmails);

            teamMembersList1.DataSource = m_TeamMembersDataSource; 

            await m_TeamMembersDataSource.FetchDataAsync(editorsOnly);

            // to be sure that Global.TeamMemberRegisteredStatus has the current value
            await Global.RefreshGlobalSettingsAsync();
        }

        private void InitializeComponent()
        {
            teamMembersList1 = new TeamMembersList();
            btnAddTeamMember = new HButton();
            btnOpenTeamMemberInfo = new HButton();
            btnClose = new HButton();
            btnOk = new HButton();
            btnHelp = new TalvaDor.HButton();
            panelContentContainer.SuspendLayout();
            SuspendLayout();
            // 
            // panelContentContainer
            // 
            panelContentContainer.BackColor = System.Drawing.Color.White;
            panelContentContainer.Controls.Add(btnHelp);
            panelContentContainer.Controls.Add(btnOk);
            panelContentContainer.Controls.Add(btnClose);
            panelContentContainer.Controls.Add(btnOpenTeamMemberInfo);
            panelContentContainer.Controls.Add(btnAddTeamMember);
            panelContentContainer.Controls.Add(teamMembersList1);
            panelContentContainer.Size = new System.Drawing.Size(750, 385);
            // 
            // teamMembersList1
            // 
            teamMembersList1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            teamMembersList1.DataSource = null;
            teamMembersList1.Location = new System.Drawing.Point(11, 15);
            teamMembersList1.Name = "teamMembersList1";
            teamMembersList1.Size = new System.Drawing.Size(718, 294);
            teamMembersList1.TabIndex = 0;
            teamMembersList1.AutoSize = true;
            // 
            // btnAddTeamMember
            // 
            btnAddTeamMember.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnAddTeamMember.Location = new System.Drawing.Point(104, 348);
            btnAddTeamMember.Name = "btnAddTeamMember";
            btnAddTeamMember.Size = new System.Drawing.Size(146, 23);
            btnAddTeamMember.TabIndex = 1;
            btnAddTeamMember.Text = "Add new Team Member";
            btnAddTeamMember.UseVisualStyleBackColor = true;
            btnAddTeamMember.Click += new EventHandler(btnAddTeamMember_Click);
            // 
            // btnOpenTeamMemberInfo
            // 
            btnOpenTeamMemberInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOpenTeamMemberInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnOpenTeamMemberInfo.Location = new System.Drawing.Point(440, 348);
            btnOpenTeamMemberInfo.Name = "btnOpenTeamMemberInfo";
            btnOpenTeamMemberInfo.Size = new System.Drawing.Size(210, 23);
            btnOpenTeamMemberInfo.TabIndex = 2;
            btnOpenTeamMemberInfo.Text = "Open Team Member Information";
            btnOpenTeamMemberInfo.UseVisualStyleBackColor = true;
            btnOpenTeamMemberInfo.Click += new EventHandler(btnOpenTeamMemberInfo_Click);
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnClose.Location = new System.Drawing.Point(661, 348);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 3;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnOk.Location = new System.Drawing.Point(571, 348);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 4;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Visible = false;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // btnHelp
            // 
            btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            btnHelp.Location = new System.Drawing.Point(15, 348);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(75, 23);
            btnHelp.TabIndex = 5;
            btnHelp.Text = "Help";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += new EventHandler(btnHelp_Click);
            // 
            // Team
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(752, 423);
            Name = "Team";
            Title = "Team";
            panelContentContainer.ResumeLayout(false);
            panelContentContainer.PerformLayout();
            ResumeLayout(false);
        }

        private async void btnOpenTeamMemberInfo_Click(object sender, EventArgs e)
        {
            // The `as` cast gives null when the selected row yields no TeamMemberInfoViewModel,
            // and the user is then asked to select a member.
            TeamMemberInfoViewModel model = m_TeamMembersDataSource.GetItem(teamMembersList1.SelectedRowIndex) as TeamMemberInfoViewModel;
            if (model == null)
            {
                HMessageBox.Show(Global.app.Lang.ValueForKey("kTeam_SelectMemberMsg"), Global.app.ApplicationName, this);
                return;
            }

            TeamMemberInformation dlg = new TeamMemberInformation(model.TeamMemberInfo);
            // Modal, so execution resumes only after the info dialog closes.
            dlg.ShowDialog(this);

            // only if there was an attempt to save
            if (dlg.DialogResult == DialogResult.OK && dlg.DataChanged)
            {
                // to refresh current list with new status if user was saved
                await m_TeamMembersDataSource.FetchDataAsync(editorsOnly);
            }

            // Settings are saved on every OK, even when DataChanged is false and no refetch
            // happened.
            if (dlg.DialogResult == DialogResult.OK)
            {
                // look for updates in the settings for followers
                await Global.SaveGlobalSettingsAsync(dlg.Options);
            }
        }

        private async void btnAddTeamMember_Click(object sender, EventArgs e)
        {
            // Opens the add dialog with both constructor fields empty.
            AddTeamMember dlg = new AddTeamMember("", "");
            dlg.ShowDialog(this);

            // only if there was an attempt to add
            if (dlg.DialogResult == DialogResult.OK)
            {
                await m_TeamMembersDataSource.FetchDataAsync(editorsOnly);
            }

            if (dlg.DialogResult == DialogResult.OK)
            {
                // look for updates in the settings for followers
                await Global.SaveGlobalSettingsAsync(dlg.Options);
            }
        }

        /// <summary>
        /// Valid only after Team_Load has created the data source.
        /// </summary>
        public List<UPSClient_PCL.Models.GetTeamMembersInfoResponse.TeamMemberInfo> GetCheckedTeamMembers()
        {
            return m_TeamMembersDataSource.GetCheckedTeamMembers();
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;

            Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the team list help link from ExternalFunkLinkBuilder through Process.Start.
            System.Diagnostics.Process.Start(ExternalFunkLinkBuilder.GetLink((int)ExternalFunkLinkBuilder.LinkType.TeamList));
        }
    }
}
