/*
 * Builds a checklist from the subscription's team members plus any given emails that are outside
 * the team. It keeps a list of raw emails lined up with the list rows, and on OK it turns the
 * ticked row indices back into emails. The results sit in two properties that the caller reads
 * after the dialog closes, and Cancel leaves them as the constructor set them.
 */
using Velvario.GalraLix.src.UPS;
using TalvaDor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Forms.RestrictProjectEditing.AllowEditFields
{
    /// <summary>
    /// Picks the team members who may edit a field group. For a task group they can be held to
    /// the tasks assigned to them. An email given that is no longer in the team stays listed, so
    /// it is dropped only when the user unticks it.
    /// </summary>
    public class PermissionsDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel whoMayEditLabel;
        private CheckedListBox teamMembersListBox;
        private HCheckBox editOnlyAssignedTaskCheckBox;
        private HButton okButton;
        private HButton cancelButton;
        /// <summary>
        /// Holds one entry per list row, in the same order, so row i's email is m_Emails[i]; the
        /// rows show "Name (email)" and can't be read back directly.
        /// </summary>
        private readonly List<string> m_Emails = new List<string>();

        public bool EditOnlyAssignedTask { get; private set; }

        public List<string> SelectedTeamMembers { get; private set; }

        public PermissionsDialog(List<string> teamMemberEmails, bool editOnlyAssignedTask, bool isTaskGroup, string groupName)
        {
            EditOnlyAssignedTask = editOnlyAssignedTask;
            // This is a copy, so the caller's list is untouched until it reads the property, and a
            // null input gives an empty list.
            SelectedTeamMembers = new List<string>(teamMemberEmails ?? new List<string>());
            InitializeComponent();
            SetLanguage(groupName);

            foreach (var member in UPSHelper.Instance.TeamMembers ?? new UPSClient_PCL.SubscriptionResponse.TeamMember[0])
            {
                m_Emails.Add(member.Email);
                // A row is ticked when its email is among the given ones, ignoring letter case.
                teamMembersListBox.Items.Add(string.Format("{0} ({1})", member.Name, member.Email), SelectedTeamMembers.Contains(member.Email, StringComparer.OrdinalIgnoreCase));
            }
            // Matching ignores case, so an email that differs from a member's only in case ticks
            // that member's row instead of adding a row. The filter runs lazily against the
            // growing m_Emails, so an outside email given twice is listed once.
            foreach (string email in SelectedTeamMembers.Where(e => !m_Emails.Contains(e, StringComparer.OrdinalIgnoreCase)))
            {
                m_Emails.Add(email);
                teamMembersListBox.Items.Add(email, true);
            }

            editOnlyAssignedTaskCheckBox.Visible = isTaskGroup;
            // Outside a task group the box is hidden and unticked, and OK then always yields
            // false.
            editOnlyAssignedTaskCheckBox.Checked = isTaskGroup && editOnlyAssignedTask;
        }

        private void SetLanguage(string groupName)
        {
            Text = Global.lang.ValueForKey("kProtectEditing_Permissions") + (string.IsNullOrEmpty(groupName) ? string.Empty : " - " + groupName);
            whoMayEditLabel.Text = Global.lang.ValueForKey("kProtectEditing_WhoMayEdit");
            editOnlyAssignedTaskCheckBox.Text = Global.lang.ValueForKey("kProtectEditing_EditOnlyAssignedTask");
            okButton.Text = Global.lang.ValueForKey("kOK");
            cancelButton.Text = Global.lang.ValueForKey("kCancel");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // CheckedIndices come in ascending row order, so team members come first and outside
            // emails after them; a team row yields the team's spelling of the email.
            SelectedTeamMembers = teamMembersListBox.CheckedIndices.Cast<int>().Select(i => m_Emails[i]).ToList();
            EditOnlyAssignedTask = editOnlyAssignedTaskCheckBox.Visible && editOnlyAssignedTaskCheckBox.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list box ticks on a single click, and Enter and Escape act as OK and Cancel through
        /// AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            whoMayEditLabel = new HLabel();
            teamMembersListBox = new CheckedListBox();
            editOnlyAssignedTaskCheckBox = new HCheckBox();
            okButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // whoMayEditLabel
            // 
            whoMayEditLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            whoMayEditLabel.Location = new System.Drawing.Point(12, 12);
            whoMayEditLabel.Name = "whoMayEditLabel";
            whoMayEditLabel.Size = new System.Drawing.Size(360, 20);
            whoMayEditLabel.TabIndex = 0;
            whoMayEditLabel.Text = "Who may edit:";
            // 
            // teamMembersListBox
            // 
            teamMembersListBox.CheckOnClick = true;
            teamMembersListBox.FormattingEnabled = true;
            teamMembersListBox.Location = new System.Drawing.Point(12, 35);
            teamMembersListBox.Name = "teamMembersListBox";
            teamMembersListBox.Size = new System.Drawing.Size(360, 199);
            teamMembersListBox.TabIndex = 1;
            // 
            // editOnlyAssignedTaskCheckBox
            // 
            editOnlyAssignedTaskCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            editOnlyAssignedTaskCheckBox.Location = new System.Drawing.Point(12, 242);
            editOnlyAssignedTaskCheckBox.Name = "editOnlyAssignedTaskCheckBox";
            editOnlyAssignedTaskCheckBox.Size = new System.Drawing.Size(360, 20);
            editOnlyAssignedTaskCheckBox.TabIndex = 2;
            editOnlyAssignedTaskCheckBox.Text = "Only on the tasks assigned to them";
            // 
            // okButton
            // 
            okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            okButton.Location = new System.Drawing.Point(216, 272);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 3;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new System.Drawing.Point(297, 272);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 4;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // PermissionsDialog
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(384, 307);
            Controls.Add(whoMayEditLabel);
            Controls.Add(teamMembersListBox);
            Controls.Add(editOnlyAssignedTaskCheckBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PermissionsDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Permissions";
            ResumeLayout(false);
        }
    }
}
