/*
 * Wraps TeamMemberInfoPanel with OK and Cancel buttons kept under it as the panel resizes. The
 * public constructor builds through the protected one with forAddTeamMember false and then may
 * lock the panel. Subclasses use the protected constructor directly and can replace Save. OK runs
 * the two time-off checks, then Save. Save compares the panel's model with the member first shown
 * and calls UPSHelper.UpdateTeamMember only when a compared field differs.
 */
using TalvaDor;
using System;
using System.Linq;
using System.Windows.Forms;
using Velvario.GalraLix.src.Controls.Unify.TeamMemberInfoPanel;
using Velvario.GalraLix.src.UPS;
using UPSClient_PCL.Models.TemplateOptions;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;

namespace Velvario.GalraLix.src.Forms.Unify
{
    /// <summary>
    /// A team member's email, name, role, admin right, divisions, schedule and time off. OK sends
    /// the changed member to the account service (DataChanged then turns true); the caller saves
    /// Options, the member's schedule and time off, after OK. A member who is not an admin sees
    /// the other members read-only.
    /// </summary>
    public class TeamMemberInformation : Form
    {
        private System.ComponentModel.IContainer components = null;
        protected TeamMemberInfoPanel teamMemberInfoPanel;
        private HButton okButton;
        private HButton cancelButton;
        /// <summary>
        /// The member as first shown; Save compares the edited model against it.
        /// </summary>
        private readonly TeamMemberInfo m_TeamMemberInfo;

        /// <summary>
        /// True once the account service took a change of the member.
        /// </summary>
        public bool DataChanged { get; protected set; }

        /// <summary>
        /// Read from the panel's options field on every access.
        /// </summary>
        public ResourceOptions Options => teamMemberInfoPanel.options;

        public TeamMemberInformation(TeamMemberInfo teamMemberInfo) : this(teamMemberInfo, false)
        {
            // Runs after the protected constructor has filled the panel. The email match ignores
            // case, so members always keep their own record editable.
            if (!UPSHelper.Instance.IsAdmin() && !string.Equals(teamMemberInfo.Email, UPSHelper.Instance.Email, StringComparison.OrdinalIgnoreCase))
            {
                teamMemberInfoPanel.SetReadOnly();
            }
        }

        protected TeamMemberInformation(TeamMemberInfo teamMemberInfo, bool forAddTeamMember)
        {
            m_TeamMemberInfo = teamMemberInfo;
            InitializeComponent();

            // Set before TeamMemberInfo: SetPanels shows the password settings only for a new
            // member.
            teamMemberInfoPanel.IsForAddTeamMember = forAddTeamMember;
            teamMemberInfoPanel.TeamMemberInfo = teamMemberInfo;
            // Needs both properties above already set.
            teamMemberInfoPanel.SetPanels();
            // The panel changes its own height when its sections open or close.
            teamMemberInfoPanel.SizeChanged += (sender, e) => PlaceButtons();
            PlaceButtons();

            SetLanguage();
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("kTeamMemberInfo_Title");
            okButton.Text = Global.app.Lang.ValueForKey("kOK");
            cancelButton.Text = Global.app.Lang.ValueForKey("kCancel");
        }

        private void PlaceButtons()
        {
            // Example: a panel bottom of 658 puts the buttons at 668 and the client height at 703.
            int top = teamMemberInfoPanel.Bottom + 10;
            okButton.Top = top;
            cancelButton.Top = top;
            ClientSize = new System.Drawing.Size(ClientSize.Width, top + okButton.Height + 12);
        }

        /// <summary>
        /// Checks the time off, then hands the panel's member to Save; the window stays open when
        /// either fails.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure, so only one message shows.
            if (!teamMemberInfoPanel.ValidateStartBeforeFinish())
            {
                HMessageBox.Show(Global.app.Lang.ValueForKey("kTeamMemberInfo_TimeOffStartAfterFinish"), Global.ProductName, this);
                return;
            }
            if (!teamMemberInfoPanel.ValidateTimeOff())
            {
                HMessageBox.Show(Global.app.Lang.ValueForKey("kTeamMemberInfo_TimeOffOverlapping"), Global.ProductName, this);
                return;
            }

            if (!Save(teamMemberInfoPanel.GetModel()))
            {
                // The base Save shows its own message before returning false.
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Sends the member to the account service when it differs from the one shown at first.
        /// </summary>
        protected virtual bool Save(TeamMemberInfo model)
        {
            // Schedule details and time off are not compared here. model.Divisions must not be
            // null, since SequenceEqual throws on a null source. A null original list counts as
            // empty, and the same divisions in another order count as a change.
            bool changed = model.Email != m_TeamMemberInfo.Email
                || model.Name != m_TeamMemberInfo.Name
                || model.Role != m_TeamMemberInfo.Role
                || model.IsAdmin != m_TeamMemberInfo.IsAdmin
                || model.ScheduleType != m_TeamMemberInfo.ScheduleType
                || !model.Divisions.SequenceEqual(m_TeamMemberInfo.Divisions ?? new string[0]);
            if (!changed)
            {
                return true;
            }

            // No recipients are passed here, unlike ResetPassword.
            if (!UPSHelper.UpdateTeamMember(model, string.Empty))
            {
                HMessageBox.Show(Global.app.Lang.ValueForKey("kTeamMemberInfo_SaveFailed"), Global.ProductName, this);
                return false;
            }
            // An unchanged member returns true above and leaves DataChanged as it was.
            DataChanged = true;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            teamMemberInfoPanel = new TeamMemberInfoPanel();
            okButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // teamMemberInfoPanel
            // 
            teamMemberInfoPanel.BackColor = System.Drawing.Color.White;
            teamMemberInfoPanel.Location = new System.Drawing.Point(0, 0);
            teamMemberInfoPanel.Name = "teamMemberInfoPanel";
            teamMemberInfoPanel.TabIndex = 0;
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            okButton.Location = new System.Drawing.Point(310, 670);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new System.Drawing.Point(391, 670);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // TeamMemberInformation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(478, 705);
            Controls.Add(teamMemberInfoPanel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TeamMemberInformation";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Team Member Information";
            ResumeLayout(false);
        }
    }
}
