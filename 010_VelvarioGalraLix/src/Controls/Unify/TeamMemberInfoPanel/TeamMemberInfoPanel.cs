/*
 * Shows and edits one team member in a WinForms user control: email, name, role, admin flag,
 * divisions, schedule and time off, with a password panel and a reset button below them. Setting
 * TeamMemberInfo fills the controls through SetValues and loads that member's resource options
 * into the options field. GetModel reads the controls back into a new TeamMemberInfo and writes
 * time off and email into the same options object. Leaving the email box can show a dialog and
 * raise SendTeamInvitation or OnCancelSendTeamInvitation. When the password or advanced panel
 * changes height, the controls below it move and the whole control grows or shrinks by the same
 * amount.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velvario.GlobalTemplate.Standard;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Forms.Unify;
using Velvario.GalraLix.src.UPS;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;

namespace Velvario.GalraLix.src.Controls.Unify.TeamMemberInfoPanel
{
    public partial class TeamMemberInfoPanel : UserControl
    {
        /// <summary>
        /// Last seen heights, used to turn each SizeChanged event into a height delta; while a
        /// value is zero the matching handler does nothing.
        /// </summary>
        private int m_PrevAdvancedPanelHeight;
        private int m_PrevPasswordPanelHeight;
        private int m_PrevResetPanelHeight = 33;

        private TeamMemberInfo m_TeamMemberInfo;
        /// <summary>
        /// Loaded per email in SetValues and changed in place by schedule changes and GetModel, so
        /// it must be non-null before either of them runs.
        /// </summary>
        public UPSClient_PCL.Models.TemplateOptions.ResourceOptions options;

        public Action<string>? SendTeamInvitation;
        public Action? OnCancelSendTeamInvitation;

        /// <summary>
        /// Stays true until the first valid email has been handled, so the name is filled in and
        /// the password panel gets the email only once.
        /// </summary>
        bool _isFirst = true;
        /// <summary>
        /// Blocks the schedule handler until SetValues has restored the saved index; without it,
        /// restoring index 2 would open the custom schedule dialog while loading.
        /// </summary>
        bool _ignoreIndexChange = true;

        public SetPasswordPanel passwordPanel => setPasswordPanel1;
        /// <summary>
        /// Turns on the other-team check when the email box loses focus, and counts toward
        /// isActualUser in SetPanels.
        /// </summary>
        public bool IsForAddTeamMember = false;

        public TeamMemberInfo TeamMemberInfo
        {
            get => m_TeamMemberInfo;
            // A null value is stored, but SetValues returns early and leaves the controls as they
            // were.
            set
            {
                m_TeamMemberInfo = value;
                SetValues();
            }
        }

        public TeamMemberInfoPanel()
        {
            InitializeComponent();

            // Taken after InitializeComponent, so size changes made by the designer code are
            // ignored while these are still zero, and the first real change gets the right delta.
            m_PrevAdvancedPanelHeight = panelAdvanced.Height;
            m_PrevPasswordPanelHeight = setPasswordPanel1.Height;
            m_PrevResetPanelHeight = setPasswordPanel1.ResetPanelHeight;

            setPasswordPanel1.SizeChanged += (sender, e) => SetPasswordPanel1SizeChanged();
            BackColorChanged += TeamMemberInfoPanel_BackColorChanged;

            SetupComponents();
            TranslateStrings();
        }

        /// <summary>
        /// With false, only the spinner shows; divisions and schedule sit inside panelAdvanced and
        /// are hidden along with it.
        /// </summary>
        public void SetLoadingState(bool loaded)
        {
            loadingPictureBox.Visible   = !loaded;
            lbEmail.Visible             = loaded;
            tbEmail.Visible             = loaded;
            lbName.Visible              = loaded;
            tbName.Visible              = loaded;
            lbRole.Visible              = loaded;
            rolePicker.Visible          = loaded;
            lbAdmin.Visible             = loaded;
            cbAdmin.Visible             = loaded;
            panelAdvanced.Visible       = loaded;
            btnReset.Visible            = loaded;
        }

        /// <summary>
        /// Keys ending in 2 are the label texts for editable fields; SetReadOnly and
        /// SetNameReadOnly switch to the keys ending in 1.
        /// </summary>
        private void TranslateStrings()
        {
            lbEmail.Text            = Global.app.Lang.ValueForKey("kTeamMemberInfo_Email2");
            lbName.Text             = Global.app.Lang.ValueForKey("kTeamMemberInfo_Name2");

            lbAdmin.Text            = Global.app.Lang.ValueForKey("kTeamMemberInfo_Admin");
            lbRole.Text             = Global.app.Lang.ValueForKey("kTeamMemberInfo_Role");
            lbSchedule.Text         = Global.app.Lang.ValueForKey("kTeamMemberInfo_Schedule");
            lbDivisions.Text        = Global.app.Lang.ValueForKey("kTeamMemberInfo_Divisions");

            panelAdvanced.Title     = Global.app.Lang.ValueForKey("kAdvanced");

            btnReset.Text           = Global.app.Lang.ValueForKey("BravarenDlg_AddNewMember_ResetPassword");
        }

        private void TeamMemberInfoPanel_BackColorChanged(object sender, EventArgs e)
        {
            panelAdvanced.BackColor = BackColor;
        }

        private void SetupComponents()
        {
            var upsHelper = UPSHelper.Instance;

            // Index 0 means yes and index 1 means no; GetModel and SetValues both depend on this
            // order.
            cbAdmin.Items.Add(Global.app.Lang.ValueForKey("kBool_yes"));
            cbAdmin.Items.Add(Global.app.Lang.ValueForKey("kBool_no"));
            cbAdmin.SelectedIndex = 1;

            rolePicker.SelectedRole = GetDefaultRole();

            // A user who is not an admin can only create readers, cannot change the admin flag,
            // and does not see the reset button.
            if (!upsHelper.IsAdmin())
            {
                rolePicker.SelectedRole = Roles.Reader;

                rolePicker.Enabled = false;
                cbAdmin.SelectedIndex = 1;
                cbAdmin.Enabled = false;
                btnReset.Visible = false;
            }

            // The item order must match GetScheduleType: 0 is full time, 1 is part time and 2 is
            // custom.
            cbSchedule.Items.Add("Full Time");
            cbSchedule.Items.Add("Part Time");
            cbSchedule.Items.Add("Custom");
            cbSchedule.SelectedIndex = 0;

            // The handler is attached after index 0 is set, so the first selection does not run
            // it.
            cbSchedule.SelectedIndexChanged += this.CbSchedule_SelectedIndexChanged;

            tbEmail.CausesValidation = true;
            tbEmail.Validated += TbEmail_Validated;
            tbEmail.Leave += TbEmail_LostFocus;
        }

        private void TbEmail_LostFocus(object? sender, EventArgs? e)
        {
            // When the form's active control is an HButton whose DialogResult is not OK, the check
            // is skipped, so pressing such a button does not bring up the dialog. The cast assumes
            // the top-level control is a Form.
            if (((Form)((Control)sender).TopLevelControl).ActiveControl is TalvaDor.HButton hButton && hButton.DialogResult != DialogResult.OK)
            {
                return;
            }
            var email = tbEmail.Text;
            // The && operators stop early, so the other-team lookup only runs for a well-formed
            // address while adding a member.
            if (new EmailAddressAttribute().IsValid(email) && IsForAddTeamMember && UPSHelper.IsUserInAnotherTeam(email))
            {
                var userAlreadyInAnotherTeamDlg = new UserAlreadyInTeamDialog(email)
                {
                    StartPosition = FormStartPosition.CenterParent
                };

                userAlreadyInAnotherTeamDlg.ShowDialog(this);

                if(userAlreadyInAnotherTeamDlg.DialogResult == DialogResult.OK)
                {
                    SendTeamInvitation?.Invoke(email);
                }
                else
                {
                    // On cancel, both fields are cleared before the callback runs, so the handler
                    // sees an empty form.
                    tbEmail.Text = string.Empty;
                    tbName.Text = string.Empty;

                    OnCancelSendTeamInvitation?.Invoke();
                }
            }
        }

        /// <summary>
        /// Also called from SetPanels with null arguments, which is fine because neither argument
        /// is used.
        /// </summary>
        private void TbEmail_Validated(object? sender, EventArgs? e)
        {
            if (!_isFirst)
            {
                return;
            }

            if (new EmailAddressAttribute().IsValid(tbEmail.Text))
            {
                // IndexOf cannot return -1 here because the address already passed
                // EmailAddressAttribute; for a local part such as "info" the name becomes "info".
                var username = tbEmail.Text.Substring(0, tbEmail.Text.IndexOf("@"));

                if (string.IsNullOrEmpty(tbName.Text))
                {
                    tbName.Text = username;
                }

                _isFirst = false;

                setPasswordPanel1.AddEmail(tbEmail.Text);
            }
        }

        public static Roles GetDefaultRole()
        {
            var upsHelper = UPSHelper.Instance;

            // A user who is not an admin always gets Reader.
            if (!upsHelper.IsAdmin())
            {
                return Roles.Reader;
            }

            // An admin gets Editor during an unexpired trial without auto-renew, or whenever at
            // least one seat is available; an admin outside a trial with zero seats gets Reader.
            if ((upsHelper.IsInTrial()     && !upsHelper.IsExpired() && !UPSHelper.Instance.IsAutoRenewEnabled())  
                || upsHelper.GetQtyAvailable() > 0)
            {
                return Roles.Editor;
            }
            else return Roles.Reader;
        }

        public void SetNameReadOnly(bool readOnly)
        {
            tbName.ReadOnly = readOnly;
            if (readOnly)
            {
                lbName.Text = Global.app.Lang.ValueForKey("kTeamMemberInfo_Name1");
            }
            else
            {
                lbName.Text = Global.app.Lang.ValueForKey("kTeamMemberInfo_Name2");
            }
        }

        public void SetRoleReadOnly(bool readOnly)
        {
            rolePicker.Enabled = !readOnly;
        }

        public void SetAdminReadOnly(bool readOnly)
        {
            cbAdmin.Enabled = !readOnly;
        }

        public void SetScheduleReadOnly(bool readOnly)
        {
            cbSchedule.Enabled = !readOnly;
        }

        public void SetDivisionsReadOnly(bool readOnly)
        {
            divisionsPicker.ReadOnly = readOnly;
        }

        private ScheduleTypes GetScheduleType()
        {
            // Any other index, including -1 when nothing is selected, maps to FullTime.
            return cbSchedule.SelectedIndex switch
            {
                1 => ScheduleTypes.PartTime,
                2 => ScheduleTypes.Custom,
                _ => ScheduleTypes.FullTime,
            };
        }

        public TeamMemberInfo GetModel()
        {
            // Changes the shared options object before building the model; a null options throws
            // here.
            options.TimeOff = globalHolidaysPanel1.GetResult();
            options.Email   = tbEmail.Text;

            // Any role other than Editor is saved as Reader, and divisions are saved as the Ids of
            // the checked entries.
            return new TeamMemberInfo
            {
                Email        = tbEmail.Text,
                Name         = tbName.Text,
                Role         = rolePicker.SelectedRole == Roles.Editor ? Roles.Editor : Roles.Reader,
                IsAdmin      = cbAdmin.SelectedIndex == 0,
                Divisions    = divisionsPicker.GetCheckedDivisions().Select(d => d.Id).ToArray(),
                ScheduleType = GetScheduleType()
            };
        }

        private void SetValues()
        {
            if (m_TeamMemberInfo == null) return;

            tbEmail.Text        = m_TeamMemberInfo.Email;
            tbName.Text         = m_TeamMemberInfo.Name;
            rolePicker.SelectedRole = m_TeamMemberInfo.Role == Roles.Editor ? Roles.Editor : Roles.Reader;
            cbAdmin.SelectedIndex = m_TeamMemberInfo.IsAdmin ? 0 : 1;

            var allDivisions = UPSHelper.Instance.Divisions;
            // Only divisions in UPSHelper's full list whose Id is in the member's list get
            // checked; Ids missing from the full list are dropped. A null Divisions array throws
            // here.
            divisionsPicker. SetCheckedDivisions( allDivisions
                 .Where(d => m_TeamMemberInfo.Divisions.Contains(d.Id))
                 .ToArray() );

            options = Velvario.GlobalTemplate.Standard.Global.GetResourceOptions(m_TeamMemberInfo.Email);
            // Runs while _ignoreIndexChange is still true, so restoring the index does not open
            // the dialog or rewrite options.
            cbSchedule.SelectedIndex = Extensions.GetScheduleIndex(options);

            // Time off can be edited, and entries deleted, only when the current user is an editor
            // on an active business plan.
            globalHolidaysPanel1.Initialize(options.TimeOff, UPSHelper.Instance.IsEditorRole() && UPSHelper.Instance.IsActiveBusinessPlan());
            globalHolidaysPanel1.SetDeleteButtonState(UPSHelper.Instance.IsEditorRole() && UPSHelper.Instance.IsActiveBusinessPlan());

            _ignoreIndexChange = false;
        }

        public void SetPanels()
        {
            // True only in add mode when a member model has been set.
            var isActualUser = m_TeamMemberInfo != null && IsForAddTeamMember;
            var hasRolesAccess = UPSHelper.Instance.IsAdmin() || UPSHelper.Instance.IsTeamOwner();

            // Collapsing raises SizeChanged, which moves the reset button up and shrinks the
            // control.
            panelAdvanced.Collapse();
            if (isActualUser)
            {
                btnReset.Visible = false;
                setPasswordPanel1.Initialize(m_TeamMemberInfo, UPSHelper.Instance.Email, true);
                
                if (!hasRolesAccess)
                {
                    // Setting the height to zero raises SetPasswordPanel1SizeChanged, which moves
                    // the advanced panel up to fill the gap.
                    setPasswordPanel1.Height = 0;
                }
            }
            else
            {
                if (!hasRolesAccess)
                {
                    btnReset.Enabled = false;
                }
                setPasswordPanel1.Height = 0;
            }

            // Runs the first-validation step now, so a preset email fills an empty name and is
            // passed to the password panel.
            TbEmail_Validated(null, null);
        }

        public bool ValidateStartBeforeFinish()
        {
            return globalHolidaysPanel1.ValidateStartBeforeFinish();
        }

        public bool ValidateTimeOff()
        {
            return globalHolidaysPanel1.ValidateResult();
        }

        private void GetDivisions() { }

        private void CbSchedule_SelectedIndexChanged(object? sender, EventArgs? e)
        {
            if (_ignoreIndexChange) return;

            if (cbSchedule.SelectedIndex == 2)
            {
                // The dialog edits options directly; the combo box is then set to whatever
                // schedule options now holds, so cancelling goes back to the previous index.
                var customScheduleDlg = new SetCustomSchedule(options);
                customScheduleDlg.ShowDialog(this);
                cbSchedule.SelectedIndex = Extensions.GetScheduleIndex(options);
            }
            else
            {
                options.SetSchedule(cbSchedule.SelectedIndex);
            }
        }

        private void panelAdvanced_SizeChanged(object? s, EventArgs? e)
        {
            if (m_PrevAdvancedPanelHeight != 0)
            {
                SuspendLayout();

                // For example, collapsing from 300 to 30 gives -270, so the control shrinks by 270
                // and the reset button sits 4 pixels below the panel.
                var offset = panelAdvanced.Height - m_PrevAdvancedPanelHeight;

                btnReset.Location        = new Point(btnReset.Location.X, panelAdvanced.Bottom + 4);

                Height += offset;

                m_PrevAdvancedPanelHeight = panelAdvanced.Height;
                ResumeLayout(false);
                PerformLayout();
            }
        }

        private void SetPasswordPanel1SizeChanged()
        {
            if (m_PrevPasswordPanelHeight != 0)
            {
                SuspendLayout();

                // For example, when the password panel goes from 210 to 0, the advanced panel
                // moves from y 327 to y 117 and the control shrinks by 210.
                var offset = setPasswordPanel1.Height - m_PrevPasswordPanelHeight;
                var panelAdvancedPosition = panelAdvanced.Location;
                panelAdvancedPosition.Offset(0, offset);
                panelAdvanced.Location = panelAdvancedPosition;

                // The advanced panel is moved first because the reset button's new position is
                // read from its Bottom.
                btnReset.Location        = new Point(btnReset.Location.X, panelAdvanced.Bottom + 4);

                Height += offset;

                m_PrevPasswordPanelHeight = setPasswordPanel1.Height;
                ResumeLayout(false);
                PerformLayout();
            }
        }

        public void SetReadOnly()
        {
            // The editors are hidden first, so each later !Visible check gives true and every
            // placeholder is shown with the editor's current text.
            tbEmail.Visible = false;
            tbName.Visible = false;
            rolePicker.Visible = false;
            cbAdmin.Visible = false;
            divisionsPicker.Visible = false;
            cbSchedule.Visible = false;

            lbEmailPlaceholder.Text = tbEmail.Text;
            lbEmailPlaceholder.Visible = !tbEmail.Visible;

            lbNamePlaceholder.Text = tbName.Text;
            lbNamePlaceholder.Visible = !tbName.Visible;

            lbRolePlaceholder.Text = rolePicker.Text;
            lbRolePlaceholder.Visible = !rolePicker.Visible;

            lbAdminPlaceholder.Text = cbAdmin.Text;
            lbAdminPlaceholder.Visible = !cbAdmin.Visible;

            lbDivisionsPlaceholder.Text = divisionsPicker.Text;
            lbDivisionsPlaceholder.Visible = !divisionsPicker.Visible;

            lbSchedulePlaceholder.Text = cbSchedule.Text;
            lbSchedulePlaceholder.Visible = !cbSchedule.Visible;

            lbEmail.Text = Global.app.Lang.ValueForKey("kTeamMemberInfo_Email1");
            lbName.Text = Global.app.Lang.ValueForKey("kTeamMemberInfo_Name1");

            // Also turns off the delete button, which SetValues may have turned on.
            globalHolidaysPanel1.Enabled = false;
            globalHolidaysPanel1.SetDeleteButtonState(false);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Opens the dialog modally for the current model; a null model is passed on unchanged.
            var resetPassword = new ResetPassword(TeamMemberInfo);
            resetPassword.ShowDialog();
        }
    }
}
