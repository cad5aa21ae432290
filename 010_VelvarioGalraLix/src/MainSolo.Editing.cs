using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TalvaDor;
using ValdeTra.Mpp;
using ValdeTra.support.RestrictProjectEditing.Model;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens.Collaborative_Gantt_Chart;
using Velvario.GalraLix.Screens.Gantt_Chart;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.src.Forms.Baseline;
using Velvario.GalraLix.src.Forms.RestrictProjectEditing;
using Velvario.GalraLix.src.Forms.RestrictProjectEditing.AllowEditFields;
using Velvario.GalraLix.src.Forms.Unify;
using Velvario.GalraLix.src.Screens.Collaborative_Gantt_Chart;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;

namespace Velvario.GalraLix
{
    /// <summary>
    /// Editing the plan: its protection, the commands of the ribbon groups and the task update
    /// (real-time collaboration) state.
    /// </summary>
    public partial class MainSolo : RibbonForm
    {
        /// <summary>
        /// The protected field groups the user unlocked with their password, for this session.
        /// </summary>
        private readonly HashSet<FieldGroupModel> _unlockedFieldGroups = new HashSet<FieldGroupModel>();

        #region Protect editing

        /// <summary>
        /// True, after telling the user, when the plan is protected against editing.
        /// </summary>
        public bool ShowProjectIsProtectedWarning()
        {
            if (mFile == null || !mFile.RestrictionManager.AreAnyRestriction)
            {
                return false;
            }
            HMessageBox.Show(Lang.ValueForKey("kProtectEditing_MakeChange"), ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
            return true;
        }

        /// <summary>
        /// Whether a field of a task or resource may be edited in a protected plan: a field of a
        /// group the user belongs to (on the tasks assigned to them, when the group says so) or
        /// unlocked with the group's password. UnlockedDialogPresented tells the password was
        /// asked for.
        /// </summary>
        public CanEditFieldResponse CanEditField(int fieldType, ClassType type, int? uniqueId)
        {
            var response = new CanEditFieldResponse { CanEdit = true };
            if (mFile == null || !mFile.RestrictionManager.AreAnyRestriction)
            {
                return response;
            }

            FieldGroupModel group = mFile.RestrictionManager.AllowEditFieldGroups.FirstOrDefault(g => g.Type == type && g.FieldList.Contains(fieldType));
            if (group != null && (_unlockedFieldGroups.Contains(group) || IsEditorOfGroup(group, uniqueId)))
            {
                return response;
            }

            response.CanEdit = false;
            if (group != null && !string.IsNullOrEmpty(group.AccessDataModel.Password))
            {
                using (var dialog = new ConfirmPasswordDialog(group.AccessDataModel.Password))
                {
                    dialog.ShowDialog(this);
                    response.UnlockedDialogPresented = true;
                    if (dialog.PasswordsMatch)
                    {
                        _unlockedFieldGroups.Add(group);
                    }
                }
                return response;
            }

            ShowProjectIsProtectedWarning();
            return response;
        }

        private bool IsEditorOfGroup(FieldGroupModel group, int? taskUniqueId)
        {
            string email = UPSHelper.Instance.Email;
            if (string.IsNullOrEmpty(email) || !group.AccessDataModel.TeamMemberEmails.Contains(email, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }
            if (!group.EditOnlyAssignedTask || !taskUniqueId.HasValue)
            {
                return true;
            }
            Task task = mFile.getTaskByUniqueID(taskUniqueId.Value);
            return mFile.AllResourceAssignments.Any(a => a.Task == task && string.Equals(a.Resource?.EmailAddress, email, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Protecting the plan is giving field groups their passwords and editors; a protected
        /// plan is unprotected with the passwords of its groups.
        /// </summary>
        public void ShowProtectEditingDialog(bool fromOptionsDialog)
        {
            if (ShowLockedFeature(fromOptionsDialog ? HTrack.Events.HPP_WhyUpgrade_ProtectPlan_OptionDialog : HTrack.Events.HPP_WhyUpgrade_ProtectPlan_Ribbon, () => ShowProtectEditingDialog(fromOptionsDialog)))
            {
                return;
            }

            if (!mFile.RestrictionManager.AreAnyRestriction)
            {
                using (var dialog = new AllowEditFieldsDialog(mFile))
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        changesWereMade = true;
                    }
                }
                return;
            }

            foreach (FieldGroupModel group in mFile.RestrictionManager.AllowEditFieldGroups.Where(g => !string.IsNullOrEmpty(g.AccessDataModel.Password)))
            {
                using (var dialog = new ConfirmPasswordDialog(group.AccessDataModel.Password))
                {
                    dialog.ShowDialog(this);
                    if (!dialog.PasswordsMatch)
                    {
                        return;
                    }
                }
            }
            mFile.RestrictionManager.AllowEditFieldGroups = new List<FieldGroupModel>();
            _unlockedFieldGroups.Clear();
            changesWereMade = true;
        }

        public void ShowAllowEditFieldsDialog(bool fromOptionsDialog)
        {
            if (ShowLockedFeature(fromOptionsDialog ? HTrack.Events.HPP_WhyUpgrade_AllowEditFields_OptionsDialog : HTrack.Events.HPP_WhyUpgrade_AllowEditFields_Ribbon, () => ShowAllowEditFieldsDialog(fromOptionsDialog)))
            {
                return;
            }

            bool protectProject;
            using (var dialog = new AllowEditFieldsDialog(mFile))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    changesWereMade = true;
                }
                protectProject = dialog.ShowProtectEditing;
            }
            if (protectProject)
            {
                ShowProtectEditingDialog(fromOptionsDialog);
            }
        }

        /// <summary>
        /// While the padlocks show, a paid feature offers the upgrade instead (retried once the
        /// user has a plan); true when it did.
        /// </summary>
        private bool ShowLockedFeature(HTrack.Events triggerEvent, Action retry)
        {
            if (!Global.ShowLocks)
            {
                return false;
            }
            ShowGetStartedDialog(triggerEvent, false, retry);
            return true;
        }

        #endregion

        #region Cell editing

        /// <summary>
        /// While a cell is being edited, undo and redo wait for the edit to end.
        /// </summary>
        public void OnEditDisableControls()
        {
            SetUndoRedoEnable(false, false);
        }

        public void OnFinishEditEnableControls()
        {
            if (mFile != null)
            {
                SetUndoRedoEnable(mFile.undoManager.CanUndo, mFile.undoManager.CanRedo);
            }
        }

        #endregion

        #region Task update

        /// <summary>
        /// In a task update session the bars over the views are hidden, and shown again as they
        /// were once it ends.
        /// </summary>
        public void RefreshTaskUpdateUI(bool inTaskUpdate)
        {
            if (inTaskUpdate)
            {
                m_TrialBarVisibileBeforeCollaboration = trialBar.Visible;
                m_ReadOnlyBarVisibileBeforeCollaboration = readOnlyBar.Visible;
                m_ShareBarVisibileBeforeCollaboration = shareBar.Visible;
                m_InviteTeamMemberBarVisibileBeforeCollaboration = inviteTeamMemberBar.Visible;
                m_CampaignBarVisibileBeforeCollaboration = campaignBar.Visible;
                trialBar.Visible = readOnlyBar.Visible = shareBar.Visible = inviteTeamMemberBar.Visible = campaignBar.Visible = false;
            }
            else
            {
                trialBar.Visible = m_TrialBarVisibileBeforeCollaboration;
                readOnlyBar.Visible = m_ReadOnlyBarVisibileBeforeCollaboration;
                shareBar.Visible = m_ShareBarVisibileBeforeCollaboration;
                inviteTeamMemberBar.Visible = m_InviteTeamMemberBarVisibileBeforeCollaboration;
                campaignBar.Visible = m_CampaignBarVisibileBeforeCollaboration;
                taskUpdateEditBar.Visible = false;
            }
            buttonItemTaskUpdate.Checked = inTaskUpdate;
            UpdateBarsSizeOnErixShow();
        }

        /// <summary>
        /// The edit bar's Edit runs the ribbon's task update command.
        /// </summary>
        public void SwitchToTaskUpdate()
        {
            buttonItemTaskUpdate.RaiseClick();
        }

        /// <summary>
        /// Task update: the Gantt chart of the project, saved to Drive 365 first when it is not
        /// there, becomes a collaborative one edited with the others who join it through the
        /// collaboration server. Clicked again, the session ends.
        /// </summary>
        private void buttonItemTaskUpdate_Click(object sender, EventArgs e)
        {
            if (InCollaboration)
            {
                CollaborationManager.Instance.DisconnectAndExitFromTaskUpdate();
                return;
            }
            if (ShowLockedFeature(HTrack.Events.HPP_WhyUpgrade_RealTimeCollaboration, SwitchToTaskUpdate))
            {
                return;
            }
            if (!FileIsOnDrive365())
            {
                SaveAs("drive365");
            }
            if (!FileIsOnDrive365() || !(upperView is SGanttChart gantt))
            {
                return;
            }

            var chart = new CollaborativeGanttChart();
            chart.SelectionChanged += upperView_SelectionChanged;
            AllViews[gantt.View.Name] = chart;
            SwitchToUpperView(gantt.View.Name, false);
            gantt.Dispose();
            RefreshTaskUpdateUI(true);
            CollaborationManager.Instance.Init(chart, collaborationInfo, new CollaborationInfoDialog(), new TaskUpdateAutoCloseSessionDialogImpl());
            CollaborationManager.Instance.Start(mFile, Global.UPSEngine.Email, CloudItem.Id, CollaborationManager.Instance.SecondsForInactivity);
        }

        #endregion

        #region Ribbon commands

        private void buttonItemProjectsLinks_Click(object sender, EventArgs e)
        {
            using (var links = new ExternalLinks(mFile))
            {
                links.ShowDialog(this);
            }
            activeView?.RefreshScreen(true, true);
        }

        private void ShowSummaryCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            mFile.ProjectHeader.ShowProjectSummaryTask = showProjectSummaryCheckbox.Checked;
            changesWereMade = true;
            // The view's rows are built again, with or without the project summary task.
            SwitchFill = true;
            activeView?.Fill(mFile, activeView.View.Name);
            SwitchFill = false;
            activeView?.RefreshScreen(true, true);
        }

        /// <summary>
        /// Split shows the file's lower view under the view shown, as a file saved split opens.
        /// </summary>
        private void buttonItemSplit_Click(object sender, EventArgs e)
        {
            SplitWindow();
            SwitchToLowerView(mFile.DefaultViewBottomName);
            activeView = upperView;
            upperView.Focus();
            SetRibbonStateView();
        }

        private void buttonItemRemoveSplit_Click(object sender, EventArgs e)
        {
            RemoveSplit();
            SetRibbonStateView();
        }

        private void ShowOutlineNumberCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            mFile.ProjectHeader.ShowOutlineNumber = showOutlineNumberCheckbox.Checked;
            changesWereMade = true;
            activeView?.RefreshScreen(true, true);
        }

        public void buttonItemAddMember_Click(object sender, EventArgs e)
        {
            using (var team = new Team(openAddTeamMember: true))
            {
                team.ShowDialog(this);
            }
        }

        public void buttonItemManageTeam_Click(object sender, EventArgs e)
        {
            using (var team = new Team())
            {
                team.ShowDialog(this);
            }
        }

        /// <summary>
        /// The team members checked in the team dialog become resources of the plan.
        /// </summary>
        public void buttonItemImportTeam_Click(object sender, EventArgs e)
        {
            List<PoolResource> members;
            using (var team = new Team(checkedEmails: new HashSet<string>()))
            {
                if (team.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                members = team.GetCheckedTeamMembers().Select(m => new PoolResource(m.Name, m.Email, true)).ToList();
            }

            if (members.Count == 0 || mFile.MergePoolCheck(members, false) != MPPFile.MergePoolCheckResult.Ok)
            {
                return;
            }
            mFile.MergePool(members, false);
            changesWereMade = true;
            activeView?.RefreshScreen(true, true);
        }

        public void buttonItemUPSManage_Click(object sender, EventArgs e)
        {
            UPSHelper.Instance.ShowAccountInformation();
        }

        public void buttonItemResourceInfo_Click(object sender, EventArgs e)
        {
            activeView?.TaskInformation();
        }

        public void buttonItemResourceNotes_Click(object sender, EventArgs e)
        {
            activeView?.TaskNotes();
        }

        public void buttonItemDeleteItem_Click(object sender, EventArgs e)
        {
            if (activeView != null && activeView.DeleteItem())
            {
                changesWereMade = true;
            }
        }

        /// <summary>
        /// The options of the program and of the plan, opened on the tab given.
        /// </summary>
        public void ShowOptionsDialog(OptionsDialog.Tab tab)
        {
            using (var options = new OptionsDialog(mFile, recFiles, tab))
            {
                options.ShowDialog(this);
            }
        }

        /// <summary>
        /// The dialog sets the baseline or interim plan it is given on OK.
        /// </summary>
        public void buttonItemBaselineSet_Click(object sender, EventArgs e)
        {
            using (SetBaseline dialog = new SetBaseline(mFile))
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// The Scrum tab's sprints, as the sprint planning board's menu opens them.
        /// </summary>
        public void buttonItemManageSprints_Click(object sender, EventArgs e)
        {
            using (ManageSprintsDialog dialog = new ManageSprintsDialog(mFile))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    activeView.RefreshScreen(true);
                }
            }
        }

        public void buttonItemAssignResource_Click(object sender, EventArgs e)
        {
            activeView?.AssignResources();
        }

        public void buttonItemAssignTeamMember_Click(object sender, EventArgs e)
        {
            activeView?.AssignTeamMembers();
        }

        public void buttonItemWorkScheduleCalendar_Click(object sender, EventArgs e)
        {
            TeamMemberWorkScheduleDialog.Show(this);
        }

        public void buttonItemTeamMemberPlanner_Click(object sender, EventArgs e)
        {
            TeamMemberPlannerDialog.Show(this);
        }

        /// <summary>
        /// Leveling is a paid feature: behind its padlock the upgrade is offered.
        /// </summary>
        public void ButtonItemLevelingResources_Click(object sender, EventArgs e)
        {
            ShowLockedFeature(HTrack.Events.HPP_WhyUpgrade_LevelingResources, null);
        }

        public void ButtonItemLevelingAll_Click(object sender, EventArgs e)
        {
            ShowLockedFeature(HTrack.Events.HPP_WhyUpgrade_LevelingAll, null);
        }

        /// <summary>
        /// Clears the leveling: the tasks' leveling delays go back to none.
        /// </summary>
        public void ButtonItemLevelingClear_Click(object sender, EventArgs e)
        {
            if (ShowLockedFeature(HTrack.Events.HPP_WhyUpgrade_LevelingClear, null) || ShowProjectIsProtectedWarning())
            {
                return;
            }
            foreach (Task task in mFile.AllTasks)
            {
                task.LevelingDelay = new MPPDuration(mFile, 0, TimeUnitsEnum.Days);
            }
            mFile.updateStructure();
            changesWereMade = true;
            activeView?.RefreshScreen(true, true);
        }

        /// <summary>
        /// The timeline's date format, from the program's date formats (shown on its sample date).
        /// </summary>
        public void buttonItemDateFormat_Click(object sender, EventArgs e)
        {
            var options = _timelineScreen?.Controller?.TimelineDefinition?.Options;
            if (options == null)
            {
                return;
            }

            var menu = new ContextMenuStrip();
            foreach (int id in OptionsViewDate.Patterns.Keys)
            {
                int format = id;
                var item = new ToolStripMenuItem(OptionsViewDate.GetDate(OptionsViewDate.DateTemplate, format, mFile)) { Checked = options.DateFormat == format };
                item.Click += (s, args) => _timelineScreen.Controller.UpdateDateFormatOptions(format, options.ShowToday, options.ShowTimescale, options.ShowTaskProgress, options.ShowDates);
                menu.Items.Add(item);
            }
            menu.Closed += (s, args) => BeginInvoke(new Action(menu.Dispose));
            menu.Show(Cursor.Position);
        }

        /// <summary>
        /// The dates the timeline spans; an empty range returns it to the project's dates.
        /// </summary>
        public void buttonItemDateRange_Click(object sender, EventArgs e)
        {
            var bar = _timelineScreen?.Controller?.TimelineDefinition?.TimelineBars.FirstOrDefault();
            if (bar == null)
            {
                return;
            }

            using (var dialog = new Form { Text = Lang.ValueForKey("kTimeline_Ribbon_Date_Range"), FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(260, 110) })
            {
                var start = new DateTimePicker { Location = new Point(12, 12), Width = 236, Format = DateTimePickerFormat.Short, Value = bar.UseCustomDates && bar.StartDate.HasValue ? bar.StartDate.Value.ToLocalTime() : mFile.ProjectHeader.StartDate };
                var finish = new DateTimePicker { Location = new Point(12, 42), Width = 236, Format = DateTimePickerFormat.Short, Value = bar.UseCustomDates && bar.FinishDate.HasValue ? bar.FinishDate.Value.ToLocalTime() : mFile.ProjectTask.Finish.Date };
                var ok = new Button { Text = Lang.ValueForKey("kOK"), DialogResult = DialogResult.OK, Location = new Point(92, 76) };
                var cancel = new Button { Text = Lang.ValueForKey("kCancel"), DialogResult = DialogResult.Cancel, Location = new Point(173, 76) };
                dialog.Controls.AddRange(new Control[] { start, finish, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bool valid = start.Value.Date <= finish.Value.Date;
                    _timelineScreen.Controller.UpDateDefinitionDates(valid ? start.Value.Date : DateTime.MinValue, valid ? finish.Value.Date : DateTime.MinValue);
                    changesWereMade = true;
                }
            }
        }

        #endregion
    }
}
