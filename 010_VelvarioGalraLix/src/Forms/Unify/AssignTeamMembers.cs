/*
 * Fills a checked list with the team members UPSHelper holds, in array order, so list index i is
 * always m_TeamMembers[i]. A member starts ticked when any resource assigned to the task matches
 * it through IsResourceOf. OK rebuilds task field 49 as a comma-joined name list, with non-member
 * resources first and then ticked members. It then copies each ticked member's email onto a
 * same-named resource that has none. Cancel leaves the task untouched.
 */
using TalvaDor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;
using Velvario.GalraLix.src.UPS;
using static UPSClient_PCL.SubscriptionResponse;

namespace Velvario.GalraLix.src.Forms.Unify
{
    /// <summary>
    /// Picks which team members work on a task. The members ticked when the window opens are the
    /// ones whose email or name an assigned resource has. OK replaces the task's team member
    /// assignments with the ticked members and keeps its other resources.
    /// </summary>
    public class AssignTeamMembers : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private CheckedListBox teamMembersListBox;
        private HButton okButton;
        private HButton cancelButton;
        private readonly Task m_Task;
        private readonly TeamMember[] m_TeamMembers;

        public AssignTeamMembers(Task task)
        {
            m_Task = task;
            // A null member array becomes empty, so the list is blank and OK keeps only the
            // non-member resources.
            m_TeamMembers = UPSHelper.Instance.TeamMembers ?? new TeamMember[0];
            InitializeComponent();
            SetLanguage();

            // Assignments without a resource are dropped, so IsResourceOf never sees null.
            List<Resource> assigned = task.ResourceAssignments.Cast<ResourceAssignment>().Select(a => a.Resource).Where(r => r != null).ToList();
            foreach (TeamMember member in m_TeamMembers)
            {
                teamMembersListBox.Items.Add(string.Format("{0} ({1})", member.Name, member.Email), assigned.Any(r => IsResourceOf(r, member)));
            }
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("kAssignTeamMembers_Title");
            infoTextLabel.Text = string.Format(Global.app.Lang.ValueForKey("kAssignTeamMembers_Info"), m_Task.Name);
            okButton.Text = Global.app.Lang.ValueForKey("kOK");
            cancelButton.Text = Global.app.Lang.ValueForKey("kCancel");
        }

        private static bool IsResourceOf(Resource resource, TeamMember member)
        {
            // Email decides when the resource has one, ignoring case and names: resource email a@x
            // matches member email A@X. Only a resource without email falls back to a case-blind
            // name match.
            return string.IsNullOrEmpty(resource.EmailAddress)
                ? string.Equals(resource.Name, member.Name, StringComparison.OrdinalIgnoreCase)
                : string.Equals(resource.EmailAddress, member.Email, StringComparison.OrdinalIgnoreCase);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Relies on the list and m_TeamMembers sharing the same order.
            List<TeamMember> checkedMembers = teamMembersListBox.CheckedIndices.Cast<int>().Select(i => m_TeamMembers[i]).ToList();

            // Resources that are no team member's stay assigned.
            List<string> names = m_Task.ResourceAssignments.Cast<ResourceAssignment>()
                .Select(a => a.Resource)
                .Where(r => r != null && !m_TeamMembers.Any(member => IsResourceOf(r, member)))
                .Select(r => r.Name)
                .ToList();
            // Example: the task has Printer and Ann, a member; with Ann and Bob ticked the field
            // becomes Printer,Ann,Bob. Ann appears once because her old assignment was filtered
            // out above.
            names.AddRange(checkedMembers.Select(member => member.Name));
            m_Task.SetField(49, string.Join(",", names));

            // A resource the assignment created for a team member gets the member's email.
            foreach (TeamMember member in checkedMembers)
            {
                Resource resource = m_Task.ParentFile.AllResources.Cast<Resource>().FirstOrDefault(r => string.Equals(r.Name, member.Name, StringComparison.OrdinalIgnoreCase));
                // An email already on the resource is never overwritten.
                if (resource != null && string.IsNullOrEmpty(resource.EmailAddress))
                {
                    resource.EmailAddress = member.Email;
                }
            }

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

        private void InitializeComponent()
        {
            infoTextLabel = new HLabel();
            teamMembersListBox = new CheckedListBox();
            okButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            infoTextLabel.Location = new System.Drawing.Point(12, 12);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(360, 30);
            infoTextLabel.TabIndex = 0;
            infoTextLabel.Text = "Team members:";
            // 
            // teamMembersListBox
            // 
            teamMembersListBox.CheckOnClick = true;
            teamMembersListBox.FormattingEnabled = true;
            teamMembersListBox.Location = new System.Drawing.Point(12, 45);
            teamMembersListBox.Name = "teamMembersListBox";
            teamMembersListBox.Size = new System.Drawing.Size(360, 199);
            teamMembersListBox.TabIndex = 1;
            // 
            // okButton
            // 
            okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            okButton.Location = new System.Drawing.Point(216, 256);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new System.Drawing.Point(297, 256);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // AssignTeamMembers
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(384, 291);
            Controls.Add(infoTextLabel);
            Controls.Add(teamMembersListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AssignTeamMembers";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Assign Team Members";
            ResumeLayout(false);
        }
    }
}
