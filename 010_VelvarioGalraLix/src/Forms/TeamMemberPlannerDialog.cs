/*
 * Shows a modal planner for one team member at a time. It lists the file's resources that have an
 * email and pass the team-member check, draws the chosen member's rolled-up assignments in the
 * embedded planner control, and lets the user pick an assignment in the chart or the combo box to
 * view or edit its start, finish and duration. Everything enters through the static Show, which
 * checks settings, login and plan, pauses the file's undo manager and allows only one dialog at a
 * time. Edits go straight into the file's tasks and are recorded in one edit action: OK registers
 * it with the undo manager, and any other result calls its SwitchValues. After each field edit the
 * view is rebuilt through RefreshScreenController and SetTeamMember, and guard flags stop combo
 * boxes and scroll bars from feeding their own updates back.
 */
using DevComponents.DotNetBar.ScrollBar;
using EltaVo;
using TalvaDor;
using VelvarioDrawing_PCL.PMO.TeamMembersPlanner.Models;
using Velvario.GalraLix.src.Controls.WorkSchedule;
using Velvario.GalraLix.src.Screens.Team_Members_Planner.TeamMembersPlannerControl;
using Velvario.GalraLix.src.UPS;
using Velvario.GalraLix.src.Utils;
using ValdeTra.Mpp;
using ValdeTra.src.support;
using ValdeTra.src.support.Tracking;
using ValdeTra.src.support.UndoSystem.EditActions;
using ValdeTra.src.util;
using ValdeTra.support.Validators;
using Velvario.TeamScheduling;
using Velvario.TeamScheduling.API.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using UPSClient_PCL.Funks;
using Velvario.GalraLix.Screens.Gantt_Chart;
using System.ComponentModel;
using DevComponents.DotNetBar;
using static VelvarioDrawing_PCL.PMO.TeamMembersPlanner.TeamMembersPlannerControl;

namespace Velvario.GalraLix.src.Forms
{
	public class TeamMemberPlannerDialog : Form
	{
		/// <summary>
		/// Set for the whole time Show holds a dialog open, and cleared in its finally block; a
		/// second Show call returns at once while it is set.
		/// </summary>
		private static bool IsShown;

		public bool IsStandalone => m_Type == Types.Standalone;
		public bool IsOverallocationWarning => m_Type == Types.OverallocationWarning;
		public bool IsTimeOffWarning => m_Type == Types.TimeOffWarning;

		/// <summary>
		/// Filled by SetTeamMembers in the same order as both team-member combo boxes, so one index
		/// selects the same member in the array and in each combo.
		/// </summary>
		private Resource[] m_TeamMembers = new Resource[0];
		/// <summary>
		/// Parallel to the items of comboAssignments: an assignment's position here is the combo
		/// index that selects it, and the reverse lookup in
		/// PlannerControl_SelectedAssignmentChanged depends on this.
		/// </summary>
		private AssignmentInfo[] m_Assignments = new AssignmentInfo[0];

		private Types m_Type;
		private bool m_IsTimeOffWarning;
		private Task m_CurrentTask;
		private Resource m_SelectedTeamMember;

		/// <summary>
		/// Becomes true on any planner or field edit; only then does OK register the edit action
		/// with the undo manager.
		/// </summary>
		private bool m_EditPerformed;
		/// <summary>
		/// Collects every task field change made in this dialog so that it can be registered as one
		/// undo step or reverted as a whole.
		/// </summary>
		private readonly TeamMembersPlannerDialogEditAction m_UndoRedoEditAction = new TeamMembersPlannerDialogEditAction();

		/// <summary>
		/// Lets the static OnTeamWorkScheduleDataChanged reach the open dialog; Show sets it before
		/// ShowDialog and clears it afterwards.
		/// </summary>
		private static TeamMemberPlannerDialog m_Instance;

		private TeamMemberPlannerDialog(Types type = Types.Standalone, Resource teamMember = null, Task currentTask = null)
		{
			// Attached before InitializeComponent and before TeamMemberPlannerDialog_Load, so the
			// tracking call runs first when Load fires.
			Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name + "_" + type.ToString());

			m_Type = type;
			m_CurrentTask = currentTask;
			m_SelectedTeamMember = teamMember;
			InitializeComponent();

			duration.InitValidator(Global.app.mFile);

			// The planner accepts edits only when team scheduling can be used and the business
			// plan is active; otherwise it only displays data.
			plannerControl.PlannerControl.Editable = Global.CanUseTeamScheduling && UPSHelper.Instance.IsActiveBusinessPlan();

			Load += new EventHandler(TeamMemberPlannerDialog_Load);
			plannerHScrollBar.ValueChanged += PlannerHScrollBar_ValueChanged;
			plannerVScrollBar.ValueChanged += PlannerVScrollBar_ValueChanged;
			// The planner control calls back into this dialog's RefreshScreenController, so field
			// edits that invoke plannerControl.RefreshScreenController end up here.
			plannerControl.RefreshScreenController = RefreshScreenController;
			plannerControl.Invalidated += PlannerControl_Invalidated;
			plannerControl.PlannerControl.TaskAdded += PlannerControl_TaskAdded;
			// BeforeTaskEdited registers the task field with the undo action before the planner
			// changes it, and TaskEdited then marks that an edit happened.
			plannerControl.PlannerControl.BeforeTaskEdited += PlannerControl_BeforeTaskEdited;
			plannerControl.PlannerControl.TaskEdited += PlannerControl_TaskEdited;
			plannerControl.PlannerControl.SelectedAssignmentChanged += PlannerControl_SelectedAssignmentChanged;
			comboTeamMembersName.SelectedIndexChanged += ComboTeamMembersName_SelectedIndexChanged;
			comboTeamMembersEmail.SelectedIndexChanged += ComboTeamMembersEmail_SelectedIndexChanged;
			comboAssignments.SelectedIndexChanged += ComboAssignments_SelectedIndexChanged;
			btnViewWorkSchedule.Click += BtnViewWorkSchedule_Click;
			btnHelp.Click += new EventHandler(BtnHelp_Click);
			btnOk.Click += new EventHandler(BtnOk_Click);
			btnCancel.Click += new EventHandler(BtnCancel_Click);

			m_UndoRedoEditAction.Initialize(Global.app.mFile.undoManager, null, ClassType.None, -1, Guid.NewGuid());
		}

		/// <summary>
		/// Keeps the assignment combo in step with the planner's selection by mapping the item's
		/// Tag back to its position in m_Assignments; an item that is not found gives -1, which
		/// clears the combo.
		/// </summary>
		private void PlannerControl_SelectedAssignmentChanged(object sender, EventArgs e)
		{
			AssignmentItem assignmentItem = plannerControl.PlannerControl.SelectedAssignment;
			if (assignmentItem == null)
			{
				comboAssignments.SelectedIndex = -1;
				return;
			}

			AssignmentInfo assignmentInfo = assignmentItem.ResourceAssignment.Tag as AssignmentInfo;
			comboAssignments.SelectedIndex = Array.IndexOf(m_Assignments, assignmentInfo);
		}

		private void PlannerControl_TaskEdited(object sender, TaskEditEventArgs e)
		{
			m_EditPerformed = true;
		}

		private void PlannerControl_BeforeTaskEdited(object sender, TaskEditEventArgs e)
		{
			m_UndoRedoEditAction.RegisterTaskEdit(e.Task, e.FieldId);
		}

		/// <summary>
		/// A task added in the planner is given the selected member's name in field 49, then the
		/// planner scrolls to the new task's start date. Without a selected member the new task is
		/// left unchanged.
		/// </summary>
		private void PlannerControl_TaskAdded(object sender, TaskAddedEventArgs e)
		{
			if (m_SelectedTeamMember == null)
			{
				return;
			}

			e.NewTask.SetField(49, m_SelectedTeamMember.Name, strictChecking: true, allowNull: false);
			m_EditPerformed = true;

			plannerControl.PlannerControl.ScrollToDate(e.NewTask.Start.Date.Date);
		}

		/// <summary>
		/// Set while the outer horizontal scroll bar is written from code, so
		/// PlannerHScrollBar_ValueChanged does not push the same value back into the planner's own
		/// bar.
		/// </summary>
		private bool m_RefreshingHorizontalScrollBar;
		/// <summary>
		/// Each repaint of the planner copies its inner horizontal scroll position to the outer
		/// bar, which keeps the outer bar correct after the planner scrolls itself.
		/// </summary>
		private void PlannerControl_Invalidated(object sender, InvalidateEventArgs e)
		{
			m_RefreshingHorizontalScrollBar = true;
			plannerHScrollBar.Value = plannerControl.PlannerControl.HScrollBar.Value;
			m_RefreshingHorizontalScrollBar = false;
		}

		/// <summary>
		/// Rebuilds the view for the current member. SetTeamMember scrolls to an initial date, so
		/// the date shown before the rebuild is saved first and restored only when it still falls
		/// within the planner's StartDate to FinishDate range.
		/// </summary>
		private void RefreshScreenController(bool newItems, bool preserveScroll)
		{
			if (m_SelectedTeamMember == null)
			{
				return;
			}

			DateTime scrollDate = plannerControl.PlannerControl.CurrentDate;

			// The selected member always comes from m_TeamMembers, either picked by index or
			// matched by email in Load, so this lookup by reference finds its position.
			int teamMemberIndex = Array.IndexOf(m_TeamMembers, m_SelectedTeamMember);
			SetTeamMember(teamMemberIndex);

			plannerControl.Invalidate();

			if (preserveScroll && plannerControl.PlannerControl.StartDate <= scrollDate && plannerControl.PlannerControl.FinishDate >= scrollDate)
			{
				plannerControl.PlannerControl.ScrollToDate(scrollDate);
			}
		}

		private void BtnViewWorkSchedule_Click(object sender, EventArgs e)
		{
			TeamMemberWorkScheduleDialog.Show(this, m_SelectedTeamMember?.EmailAddress?.ToLower());
		}

		/// <summary>
		/// Set while the selected-task fields are being filled from an assignment, so the date and
		/// duration change handlers do not write those values back into the task.
		/// </summary>
		private bool m_ChangingAssignment;
		private void ComboAssignments_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_ChangingAssignment = true;
			if (comboAssignments.SelectedIndex == -1)
			{
				lbProjectName.Text = "";
				dpTaskStart.Text = "NA";
				dpTaskFinish.Text = "NA";
				duration.Text = "";
				m_ChangingAssignment = false;
				return;
			}

			// The team task and its project come from the team work schedule. Their project GUID
			// decides whether the task belongs to the file that is open here.
			var selectedAssignments = m_Assignments[comboAssignments.SelectedIndex];
			var teamTask = TeamWorkSchedule.Instance.GetTaskById(selectedAssignments.TeamTaskId);
			var teamProject = TeamWorkSchedule.Instance.GetProjectById(teamTask.TeamProjectId);

			lbProjectName.Text = teamProject.Name;

			var thereFileIsTheSame = (TeamSchedulingAppInterop.GetDrive365FileId() == teamProject.GUID);
			var isLocalFile = teamProject.GUID == "local-file"; // current project is local and not stored on t365
			// The task can be edited only when it belongs to this file. Its duration is then read
			// from the file's own task; for any other task the duration is rebuilt from the
			// assignment's start and finish on this file's project calendar, in days.
			if (thereFileIsTheSame || isLocalFile)
			{
				var thisFileTask = Global.app.mFile.getTaskByUniqueID(teamTask.TaskUniqueId);
				duration.Text = thisFileTask.Duration.ToString();
				duration.Amount = (float)thisFileTask.Duration.Duration;
			}
			else
			{
				var duration2 = new MPPDuration(Global.app.mFile, selectedAssignments.StartDate, selectedAssignments.FinishDate, Global.app.mFile.GetProjectCalendar(), TimeUnitsEnum.Days);
				duration.Text = duration2.ToString();
				duration.Amount = (float)duration2.Duration;
			}

			duration.CurrentDurationUnit = new DurationTimeUnits(Global.app.mFile.Lang.ValueForKey("kDate_" + Global.app.mFile.Options.Edit.TimeUnits_Days + "_Day"), Global.app.mFile.Lang.ValueForKey("kDate_" + Global.app.mFile.Options.Edit.TimeUnits_Days + "_Days"));

			dpTaskStart.DateTime = selectedAssignments.StartDate;
			dpTaskFinish.DateTime = selectedAssignments.FinishDate;
			// Dates and duration can be edited only for this file's tasks and only while the task
			// has no progress; any PercentComplete above 0 locks all three fields.
			dpTaskStart.Enabled = (thereFileIsTheSame || isLocalFile) && teamTask.PercentComplete == 0;
			dpTaskFinish.Enabled = (thereFileIsTheSame || isLocalFile) && teamTask.PercentComplete == 0;
			duration.Enabled = (thereFileIsTheSame || isLocalFile) && teamTask.PercentComplete == 0;

			lbExternalTaskWarning.Visible = !(thereFileIsTheSame || isLocalFile);

			// Scrolls only when the assignment's start is outside the visible range, so choosing a
			// task that is already on screen leaves the view where it is.
			var taskStart = selectedAssignments.StartDate.Date;
			if (!plannerControl.PlannerControl.IsVisible(taskStart))
			{
				SetInitialDate(taskStart);
			}

			plannerPanel.Focus();

			m_ChangingAssignment = false;
		}

		private bool m_UpdatingSelectedTeamMember;
		/// <summary>
		/// Both member combos share one index. The guard flag keeps SetTeamMember, which sets both
		/// combos, from running again through these handlers.
		/// </summary>
		private void ComboTeamMembersEmail_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_UpdatingSelectedTeamMember) return;
			SetTeamMember(comboTeamMembersEmail.SelectedIndex);
			plannerPanel.Focus();
		}

		private void ComboTeamMembersName_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_UpdatingSelectedTeamMember) return;
			SetTeamMember(comboTeamMembersName.SelectedIndex);
			plannerPanel.Focus();
		}

		/// <summary>
		/// The order matters: SetLanguage reads m_SelectedTeamMember for the title, and
		/// SetTeamMembers must fill m_TeamMembers before any SetTeamMember call indexes into it.
		/// </summary>
		private void TeamMemberPlannerDialog_Load(object sender, EventArgs e)
		{
			SetLanguage();
			SetTeamMembers();

			viewLegend.SetTeamMemberPlannerLegend();
			cbIgnoreThisWarning.Visible = (IsOverallocationWarning || IsTimeOffWarning);
			if (Owner is TeamMemberWorkScheduleDialog)
			{
				btnViewWorkSchedule.Visible = false;
			}

			if (m_SelectedTeamMember != null)
			{
				// Show passes a clone of the member, so a lookup by reference in the new list
				// would fail; the match is made by email instead, with case-sensitive ordinal
				// comparison. If nothing matches, no member is selected.
				m_SelectedTeamMember = m_TeamMembers.FirstOrDefault(m => m.EmailAddress?.Equals(m_SelectedTeamMember.EmailAddress, StringComparison.InvariantCulture) == true);
				if (m_SelectedTeamMember == null)
				{
					SetTeamMember(-1);
				}
				else
				{
					int teamMemberIndex = Array.IndexOf(m_TeamMembers, m_SelectedTeamMember);
					SetTeamMember(teamMemberIndex);
				}
			}
			else
			{
				// With no preselected member, the first team member is shown, or none if the list
				// is empty.
				SetTeamMember(m_TeamMembers.Length > 0 ? 0 : -1);
			}

			// These handlers are attached only after the first SetTeamMember, so filling the
			// fields during the initial load does not go through them.
			dpTaskStart.DatePickerTextChanged += DpTaskStart_DatePickerTextChanged;
			dpTaskFinish.DatePickerTextChanged += DpTaskFinish_DatePickerTextChanged;
			duration.ValueChanged = Duration_ValueChanged;
			duration.TextBoxLeave += Duration_TextBoxLeave;

			// The date pickers are read-only, so their values change through the picker itself and
			// not by typing.
			dpTaskStart.ReadOnly = true;
			dpTaskFinish.ReadOnly = true;

			dpTaskFinish.IsForFinishDate = true;
		}

		/// <summary>
		/// Passes a leave from the duration text box to the same ValueChanged handler, but only
		/// when the text actually changed.
		/// </summary>
		private void Duration_TextBoxLeave(object sender, HDurationUpAndDown.TextBoxLeaveEventArgs e)
		{
			if (e.ValueChanged)
			{
				duration.ValueChanged?.Invoke(sender, e);
			}
		}

		/// <summary>
		/// Returns the file's own task behind the selected assignment, or null when nothing is
		/// selected or the task belongs to another project. Every edit handler stops on null, so
		/// only this file's tasks are written. It also sets the project name label as it goes.
		/// </summary>
		private Task GetEditedTask()
		{
			if (comboAssignments.SelectedIndex < 0)
			{
				return null;
			}

			var selectedAssignments = m_Assignments[comboAssignments.SelectedIndex];
			var teamTask = TeamWorkSchedule.Instance.GetTaskById(selectedAssignments.TeamTaskId);
			var teamProject = TeamWorkSchedule.Instance.GetProjectById(teamTask.TeamProjectId);

			lbProjectName.Text = teamProject.Name;

			var thereFileIsTheSame = (TeamSchedulingAppInterop.GetDrive365FileId() == teamProject.GUID);
			var isLocalFile = teamProject.GUID == "local-file"; // current project is local and not stored on t365
			if (thereFileIsTheSame || isLocalFile)
			{
				var thisFileTask = Global.app.mFile.getTaskByUniqueID(teamTask.TaskUniqueId);
				return thisFileTask;
			}

			return null;
		}

		/// <summary>
		/// Writes the typed duration into the selected task, rebuilds the view, then selects the
		/// same combo index again. The rebuild sets comboAssignments to -1 and refills it, and
		/// reselecting runs ComboAssignments_SelectedIndexChanged so the fields show the task's new
		/// values.
		/// </summary>
		private void Duration_ValueChanged(object sender, EventArgs e)
		{
			if (m_ChangingAssignment)
			{
				return;
			}

			var thisFileTask = GetEditedTask();
			if (thisFileTask == null) return;

			var currentAssignment = comboAssignments.SelectedIndex;

			// The undo action records field 29 before SetField changes it, the same order the date
			// handlers use.
			m_UndoRedoEditAction.RegisterTaskEdit(thisFileTask, 29);
			thisFileTask.SetField(29, duration.Text, strictChecking: true, allowNull: false, guidItem: null);

			plannerControl.RefreshScreenController(true, true);

			comboAssignments.SelectedIndex = currentAssignment;
			m_EditPerformed = true;
		}

		/// <summary>
		/// Same sequence as Duration_ValueChanged, applied to field 36 with the finish picker's
		/// value.
		/// </summary>
		private void DpTaskFinish_DatePickerTextChanged(object sender)
		{
			if (m_ChangingAssignment)
			{
				return;
			}

			Task thisFileTask = GetEditedTask();
			if (thisFileTask == null) return;

			var currentAssignment = comboAssignments.SelectedIndex;

			m_UndoRedoEditAction.RegisterTaskEdit(thisFileTask, 36); // register before changing
			thisFileTask.SetField(36, dpTaskFinish.GetRightDateValue(), strictChecking: true, allowNull: false, guidItem: null);

			plannerControl.RefreshScreenController(true, true);

			comboAssignments.SelectedIndex = currentAssignment;
			m_EditPerformed = true;
		}

		/// <summary>
		/// Same sequence as Duration_ValueChanged, applied to field 35 with the start picker's
		/// value.
		/// </summary>
		private void DpTaskStart_DatePickerTextChanged(object sender)
		{
			if (m_ChangingAssignment)
			{
				return;
			}

			Task thisFileTask = GetEditedTask();
			if (thisFileTask == null) return;

			var currentAssignment = comboAssignments.SelectedIndex;

			m_UndoRedoEditAction.RegisterTaskEdit(thisFileTask, 35); // register before changing
			thisFileTask.SetField(35, dpTaskStart.GetRightDateValue(), strictChecking: true, allowNull: false, guidItem: null);

			plannerControl.RefreshScreenController(true, true);

			comboAssignments.SelectedIndex = currentAssignment;
			m_EditPerformed = true;
		}

		private void SetLanguage()
		{
			var lang = Global.app.Lang;

			Text = lang.ValueForKey("kTeamScheduling_TeamMemberPlanner");
			// The warning titles include the member's name and are used only when a member was
			// passed in; without one, the plain planner title is shown.
			if (IsOverallocationWarning && m_SelectedTeamMember != null)
			{
				lbTitle.Text = string.Format(lang.ValueForKey("kTeamMemberPlanner_OverallocationWarning"), m_SelectedTeamMember.Name);
			}
			else if (IsTimeOffWarning && m_SelectedTeamMember != null)
			{
				lbTitle.Text = string.Format(lang.ValueForKey("kTeamMemberPlanner_TimeOffWarning"), m_SelectedTeamMember.Name);
			}
			else
			{
				lbTitle.Text = lang.ValueForKey("kTeamScheduling_TeamMemberPlanner");
			}

			lbTeamMember.Text = lang.ValueForKey("kTeamMemberPlanner_TeamMember");
			lbMemberName.Text = lang.ValueForKey("kTeamMemberPlanner_Name");
			lbEmail.Text = lang.ValueForKey("kTeamMemberPlanner_Email");
			lbPlannedTasks.Text = lang.ValueForKey("kTeamMemberPlanner_PlannedTasks");
			lbSelectedTask.Text = lang.ValueForKey("kTeamMemberPlanner_SelectedTask");
			if (IsTimeOffWarning)
			{
				lbNote.Text = lang.ValueForKey("kTeamMemberPlanner_Note_2");
			}
			else
			{
				lbNote.Text = lang.ValueForKey("kTeamMemberPlanner_Note_1");
			}
			lbExternalTaskWarning.Text = lang.ValueForKey("kTeamMemberPlanner_ExternalTaskWarning");
			lbExternalTaskWarning.Visible = false;

			lbTaskName.Text = lang.ValueForKey("TASK_NAME") + ":";
			lbTaskStart.Text = lang.ValueForKey("TASK_START") + ":";
			lbTaskFinish.Text = lang.ValueForKey("TASK_FINISH") + ":";
			lbTaskDuration.Text = lang.ValueForKey("TASK_DURATION") + ":";
			lbProject.Text = lang.ValueForKey("TASK_PROJECT") + ":";
			lbProjectName.Text = "";

			// The task fields start empty and disabled until an assignment is chosen. Both pickers
			// use the file's default date pattern.
			dpTaskStart.Text = "";
			dpTaskStart.Format = Global.app.mFile.OptionsViewDate.Patterns[Global.app.mFile.OptionsViewDate.Default].ToString();
			dpTaskStart.Enabled = false;
			dpTaskFinish.Text = "";
			dpTaskFinish.Format = Global.app.mFile.OptionsViewDate.Patterns[Global.app.mFile.OptionsViewDate.Default].ToString();
			dpTaskFinish.Enabled = false;
			duration.Text = "";
			duration.Enabled = false;

			btnViewWorkSchedule.Text = lang.ValueForKey("kTeamMemberPlanner_ViewWorkScheduleCalendar");

			cbIgnoreThisWarning.Text = lang.ValueForKey("kWarning_Save_Ignore");
			// The checkbox auto-sizes to its translated text. Anything wider than 286 is moved
			// left by the excess so the right edge stays put: a width of 320 moves X from 490 to
			// 456.
			var maxWidth = 286;
			if (maxWidth < cbIgnoreThisWarning.Width)
			{
				var noWidthSpaceWidth = cbIgnoreThisWarning.Width - maxWidth;
				var relativeButtonLocation = cbIgnoreThisWarning.Location.X - noWidthSpaceWidth;
				cbIgnoreThisWarning.Location = new Point(relativeButtonLocation, cbIgnoreThisWarning.Location.Y);
			}

			btnHelp.Text = lang.ValueForKey("kHelp");
			btnOk.Text = lang.ValueForKey("kOK");
			btnCancel.Text = lang.ValueForKey("kCancel");
		}

		private void SetTeamMembers()
		{
			// Only resources with a non-empty email that pass the team-member check are listed.
			// Emails are shown in lower case, the same form used for the calendar lookups.
			m_TeamMembers = Global.app.mFile.GetAllResources().Cast<Resource>().Where(r => !string.IsNullOrEmpty(r.EmailAddress) && UPSHelper.Instance.IsTeamMember(r)).ToArray();
			comboTeamMembersName.Items.Clear();
			comboTeamMembersEmail.Items.Clear();
			if (m_TeamMembers.Length > 0)
			{
				comboTeamMembersName.Items.AddRange(m_TeamMembers.Select(r => r.Name).ToArray());
				comboTeamMembersEmail.Items.AddRange(m_TeamMembers.Select(r => r.EmailAddress.ToLower()).ToArray());
			}
		}

		/// <summary>
		/// Loads the member's assignments from the team calendar by lowercased email and lists each
		/// by its team task name, in the same order as m_Assignments.
		/// </summary>
		private void SetAssignments()
		{
			if (m_SelectedTeamMember == null)
			{
				m_Assignments = new AssignmentInfo[0];
				return;
			}

			m_Assignments = TeamWorkSchedule.Instance.TeamCalendar.GetTeamMemberCalendar(m_SelectedTeamMember.EmailAddress.ToLower()).GetAllAssignments();

			comboAssignments.Items.Clear();
			if (m_Assignments.Length > 0)
			{
				comboAssignments.Items.AddRange(m_Assignments.Select(assign => TeamWorkSchedule.Instance.GetTaskById(assign.TeamTaskId).Name).ToArray());
			}
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			// Escape goes through here too. The edits registered during this session are handed
			// to SwitchValues in Show once the dialog has closed without OK.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// The edit action is registered with the undo manager only when something was edited.
		/// Checking the ignore box turns off future alerts of this dialog's warning type and saves
		/// the setting at once.
		/// </summary>
		private void BtnOk_Click(object sender, EventArgs e)
		{
			if (m_EditPerformed)
			{
				Global.app.mFile.undoManager.RegisterAction(m_UndoRedoEditAction, addToUndo: true);
				Global.app.changesWereMade = true;
			}

			DialogResult = DialogResult.OK;
			if (IsOverallocationWarning && cbIgnoreThisWarning.Checked)
			{
				Global.Settings.HideOverallocationAlerts = true;
				Global.Settings.SaveOptions();
			}
			else if (IsTimeOffWarning && cbIgnoreThisWarning.Checked)
			{
				Global.Settings.HideScheduleDuringTimeOffHoliday = true;
				Global.Settings.SaveOptions();
			}

			Close();
		}

		private void BtnHelp_Click(object sender, EventArgs e)
		{
			Process.Start(ExternalFunkLinkBuilder.GetLink(387));
		}

		/// <summary>
		/// Selects the member at teamMemberIndex, where -1 means none, and rebuilds the planner
		/// around that one member. It then reloads the assignment list and scrolls to the current
		/// task's start, or else to the earliest assignment that belongs to this file.
		/// </summary>
		private void SetTeamMember(int teamMemberIndex)
		{
			m_UpdatingSelectedTeamMember = true;

			comboTeamMembersName.SelectedIndex = teamMemberIndex;
			comboTeamMembersEmail.SelectedIndex = teamMemberIndex;

			// The planner's layout and timescale come from the file view whose Guid matches the
			// team members planner Guid.
			var teamMembersPlannerViewDatas = Global.app.mFile.Views.FirstOrDefault(v => v.Value.Guid == ValdeTra.src.util.Utils.TeamMembersPlannerGuid);
			ViewData teamMembersPlannerViewData = teamMembersPlannerViewDatas.Value;

			Resource teamMember = teamMemberIndex == -1 ? null : m_TeamMembers[teamMemberIndex];
			m_SelectedTeamMember = teamMember;

			int height = 20; // header + resourceLine height

			TeamMemberItem[] teamMemberItems;
			if (teamMember != null)
			{
				// The rollup and expanded state are set on a clone, not on the entry in
				// m_TeamMembers. Each rollup row adds one bar height to the scroll range: 3 rows
				// of 18 give 20 + 54 = 74 as the vertical maximum.
				var newResource = teamMember.Clone() as Resource;
				newResource.RollupAssignments = TeamWorkSchedule.Instance.TeamCalendar.GetTeamMemberCalendar(newResource.EmailAddress.ToLower()).GetAssignmentsRollup(newResource);
				newResource.CollapsedInResourceUsage = false;
				height += newResource.RollupAssignments.Rows * teamMembersPlannerViewData.TPLayout.BarHeightTeamPlanner;

				teamMemberItems = new TeamMemberItem[] { new TeamMemberItem(newResource) };
			}
			else
			{
				teamMemberItems = new TeamMemberItem[0];
			}

			plannerControl.View = teamMembersPlannerViewData;
			plannerControl.PlannerControl.Init(teamMembersPlannerViewData, teamMemberItems);

			// Copies the planner's inner horizontal range and position to the outer bar under the
			// guard flag, so the outer bar's ValueChanged does not write back into the planner.
			m_RefreshingHorizontalScrollBar = true;
			plannerHScrollBar.Minimum = plannerControl.PlannerControl.HScrollBar.Minimum;
			plannerHScrollBar.Maximum = plannerControl.PlannerControl.HScrollBar.Maximum;
			plannerHScrollBar.Value = plannerControl.PlannerControl.HScrollBar.Value;
			plannerHScrollBar.SmallChange = plannerHScrollBar.LargeChange = 1;
			m_RefreshingHorizontalScrollBar = false;

			plannerVScrollBar.Minimum = 0;
			plannerVScrollBar.Maximum = height;
			plannerVScrollBar.Value = 0;
			plannerVScrollBar.SmallChange = teamMembersPlannerViewData.TPLayout.BarHeightTeamPlanner;

			m_UpdatingSelectedTeamMember = false;
			// The assignment selection is cleared before the list is reloaded, which also empties
			// the task fields through its handler.
			comboAssignments.SelectedIndex = -1;
			if (teamMemberIndex == -1)
			{
				comboAssignments.Enabled = false;
			}
			else
			{
				comboAssignments.Enabled = true;
			}

			SetAssignments();

			if (m_CurrentTask != null)
			{
				SetInitialDate(m_CurrentTask.Start.Date);
			}
			else
			{
				var earliestLocalAssignment = GetEarliestLocalAssignment();
				if (earliestLocalAssignment != null)
				{
					SetInitialDate(earliestLocalAssignment.StartDate);
				}
			}
		}

		/// <summary>
		/// Each wheel notch moves one bar height against the wheel direction and is clamped to the
		/// bar's range: at value 40 with bar height 20, scrolling up gives 20 and scrolling down
		/// gives 60.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			var newValue = plannerVScrollBar.Value + plannerControl.View.TPLayout.BarHeightTeamPlanner * -Math.Sign(e.Delta);
			if (newValue >= plannerVScrollBar.Minimum && newValue <= plannerVScrollBar.Maximum)
			{
				plannerVScrollBar.Value = newValue;
			}
			else if (newValue < plannerVScrollBar.Minimum)
			{
				plannerVScrollBar.Value = plannerVScrollBar.Minimum;
			}
			else if (newValue > plannerVScrollBar.Maximum)
			{
				plannerVScrollBar.Value = plannerVScrollBar.Maximum;
			}
		}

		/// <summary>
		/// Scrolls to three units of the visible tier before date, using the bottom tier when it is
		/// shown and the middle tier otherwise. With weekly units, a date on the 22nd scrolls to
		/// the 1st.
		/// </summary>
		private void SetInitialDate(DateTime date)
		{
			var teamMembersPlannerViewData = Global.app.mFile.Views.FirstOrDefault(v => v.Value.Guid == ValdeTra.src.util.Utils.TeamMembersPlannerGuid);
			var viewData = teamMembersPlannerViewData.Value;
			var tierUnits = viewData.Timescale.ShowBottomTier ? viewData.Timescale.BottomTier.Units : viewData.Timescale.MiddleTier.Units;

			var twoMonthsBefore = GanttUnit.AddUnit(date, tierUnits, -3);
			plannerControl.PlannerControl.ScrollToDate(twoMonthsBefore);
		}

		/// <summary>
		/// Only assignments of this file's tasks count. The strict comparison keeps the first of
		/// several assignments with the same start, and null is returned when none belong to this
		/// file.
		/// </summary>
		private AssignmentInfo GetEarliestLocalAssignment()
		{
			AssignmentInfo earliestAssignment = null;
			foreach (var assignment in m_Assignments)
			{
				var selectedAssignments = assignment;
				var teamTask = TeamWorkSchedule.Instance.GetTaskById(selectedAssignments.TeamTaskId);
				var teamProject = TeamWorkSchedule.Instance.GetProjectById(teamTask.TeamProjectId);

				var thereFileIsTheSame = (TeamSchedulingAppInterop.GetDrive365FileId() == teamProject.GUID);
				var isLocalFile = teamProject.GUID == "local-file"; // current project is local and not stored on t365
				if (thereFileIsTheSame || isLocalFile)
				{
					if (earliestAssignment == null)
					{
						earliestAssignment = assignment;
					}
					else if (earliestAssignment.StartDate > assignment.StartDate)
					{
						earliestAssignment = assignment;
					}
				}
			}

			return earliestAssignment;
		}

		private void PlannerVScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// The planner is drawn shifted up by the scroll value, so a value of 40 hides the top
			// 40 pixels.
			plannerControl.PlannerControl.VScrollOffsetY = -plannerVScrollBar.Value;
			plannerControl.Invalidate();
		}

		private void PlannerHScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (m_RefreshingHorizontalScrollBar)
			{
				return;
			}

			// Events are turned on before the value is set so the planner reacts to scrolling
			// started from the outer bar.
			plannerControl.PlannerControl.HScrollBar.RaiseEvents = true;
			plannerControl.PlannerControl.HScrollBar.Value = plannerHScrollBar.Value;
		}

		/// <summary>
		/// Handles only Escape and Return pressed without modifiers. Return while the duration box
		/// has focus validates the duration and moves focus away instead of closing the dialog.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (ModifierKeys == 0 && keyData == Keys.Escape)
			{
				BtnCancel_Click(this, EventArgs.Empty);
				return true;
			}

			if (ModifierKeys == 0 && keyData == Keys.Return)
			{
				if (duration.IsTextBoxFocused())
				{
					duration.ValidateDuration();
					plannerPanel.Focus();
					return true;
				}
				BtnOk_Click(this, EventArgs.Empty);
				return true;
			}

			return base.ProcessDialogKey(keyData);
		}

		public void RefreshDialog()
		{
			RefreshScreenController(true, true);
		}

		/// <summary>
		/// Called from outside when team schedule data changes; it does nothing unless a dialog is
		/// open.
		/// </summary>
		public static void OnTeamWorkScheduleDataChanged()
		{
			if (m_Instance == null)
			{
				return;
			}

			m_Instance.RefreshDialog();
		}

		/// <summary>
		/// Returns without showing when the owner form is itself owned by a planner dialog, when
		/// the alert type is turned off in settings, or when a dialog is already open. A user who
		/// is not logged in gets the get-started dialog, whose callback calls Show again with the
		/// same arguments.
		/// </summary>
		public static void Show(Control owner, Types type = Types.Standalone, Resource teamMember = null, Task currentTask = null)
		{
			if ((owner is Form) && (owner as Form).Owner is TeamMemberPlannerDialog)
			{
				return;
			}

			switch (type)
			{
				case Types.OverallocationWarning:
					if (Global.Settings.HideOverallocationAlerts) return;
					break;
				case Types.TimeOffWarning:
					if (Global.Settings.HideScheduleDuringTimeOffHoliday) return;
					break;
			}

			if (IsShown) return;

			var ups = UPSHelper.Instance;
			if (!ups.IsLoggedIn())
			{
				ups.ShowGetStartedDialog(HTrack.Events.HPP_WhyUpgrade_TeamMemberPlanner, false, () => Show(owner, type, teamMember, currentTask), false);
				return;
			}

			if (!ups.IsTeamTypeBusiness())
			{
				ups.ShowBusinessPlanUpgrade(HTrack.Events.HPP_WhyUpgrade_TeamMemberPlanner);
				return;
			}

			// The undo manager stays paused while the dialog is open and resumes in finally even
			// after an exception; IsShown and m_Instance are reset there too.
			Global.app.mFile.undoManager.Pause();
			try
			{
				if (teamMember != null)
				{
					teamMember = teamMember.Clone() as Resource;
				}

				using (var dlg = new TeamMemberPlannerDialog(type, teamMember, currentTask))
				{
					m_Instance = dlg;
					IsShown = true;
					if (owner is TeamMemberWorkScheduleDialog)
					{
						dlg.btnViewWorkSchedule.Visible = false;
					}

					var dialogResult = dlg.ShowDialog(owner);
					m_Instance = null;
					if (dialogResult == DialogResult.OK)
					{
						// After OK, the active view is filled again and redrawn so it shows the
						// edits. It uses the active view's name, or the file's default view when
						// there is none.
						Global.app.SwitchFill = true;
						Global.app.activeView.Fill(Global.app.mFile, Global.app.activeView.View?.Name ?? Global.app.mFile.DefaultViewName);
						Global.app.activeView.RefreshScreen(true, false);
					}
					else
					{
						dlg.m_UndoRedoEditAction.SwitchValues();
					}
				}
			}
			catch (Exception exception)
			{
				ErrorHandler.ShowException(exception);
				Tracking.TrackError(exception);
			}
			finally
			{
				Global.app.mFile.undoManager.Resume();
				IsShown = false;
				m_Instance = null;
			}
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Chooses the title and note texts and whether the ignore-warning checkbox is shown; each
		/// warning type also has its own hide setting checked in Show.
		/// </summary>
		public enum Types
		{
			NotSet = 0,
			Standalone = 1,
			OverallocationWarning = 2,
			TimeOffWarning = 3
		}

		private IContainer components = null;
		private HLabel lbTeamMember;
		private HLabel lbMemberName;
		private HLabel lbTitle;
		private HLabel lbEmail;
		private HButton btnViewWorkSchedule;
		private HLabel lbPlannedTasks;
		private HLabel lbNote;
		private HLabel lbSelectedTask;
		private ViewLegendControl viewLegend;
		private HButton btnHelp;
		private HButton btnOk;
		private HButton btnCancel;
		private HCheckBox cbIgnoreThisWarning;
		private HLabel lbTaskName;
		private HLabel lbTaskStart;
		private HLabel lbProject;
		private HLabel lbProjectName;
		private HLabel lbTaskFinish;
		private HLabel lbTaskDuration;
		private HComboBox comboTeamMembersName;
		private HComboBox comboTeamMembersEmail;
		private HComboBox comboAssignments;
		private HDatePicker dpTaskStart;
		private HDatePicker dpTaskFinish;
		private HDurationUpAndDown duration;
		private HPanelDoubleBuffer plannerPanel;
		private VScrollBarAdv plannerVScrollBar;
		private DevComponents.DotNetBar.ScrollBar.HScrollBarAdv plannerHScrollBar;
		private TeamMembersPlannerControl plannerControl;
		private HLabel lbExternalTaskWarning;

		/// <summary>
		/// Builds the controls with designer defaults. SetLanguage replaces their texts on Load,
		/// and Load makes the date pickers read-only.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbTeamMember = new TalvaDor.HLabel();
			this.lbMemberName = new TalvaDor.HLabel();
			this.lbTitle = new TalvaDor.HLabel();
			this.lbEmail = new TalvaDor.HLabel();
			this.btnViewWorkSchedule = new TalvaDor.HButton();
			this.lbPlannedTasks = new TalvaDor.HLabel();
			this.lbNote = new TalvaDor.HLabel();
			this.lbSelectedTask = new TalvaDor.HLabel();
			this.viewLegend = new Velvario.GalraLix.src.Controls.WorkSchedule.ViewLegendControl();
			this.btnHelp = new TalvaDor.HButton();
			this.btnOk = new TalvaDor.HButton();
			this.btnCancel = new TalvaDor.HButton();
			this.cbIgnoreThisWarning = new TalvaDor.HCheckBox();
			this.lbTaskName = new TalvaDor.HLabel();
			this.lbTaskStart = new TalvaDor.HLabel();
			this.lbProject = new TalvaDor.HLabel();
			this.lbProjectName = new TalvaDor.HLabel();
			this.lbTaskFinish = new TalvaDor.HLabel();
			this.lbTaskDuration = new TalvaDor.HLabel();
			this.comboTeamMembersName = new TalvaDor.HComboBox();
			this.comboTeamMembersEmail = new TalvaDor.HComboBox();
			this.comboAssignments = new TalvaDor.HComboBox();
			this.dpTaskStart = new TalvaDor.HDatePicker();
			this.dpTaskFinish = new TalvaDor.HDatePicker();
			this.duration = new TalvaDor.HDurationUpAndDown();
			this.plannerPanel = new TalvaDor.HPanelDoubleBuffer();
			this.plannerHScrollBar = new DevComponents.DotNetBar.ScrollBar.HScrollBarAdv();
			this.plannerVScrollBar = new DevComponents.DotNetBar.VScrollBarAdv();
			this.plannerControl = new Velvario.GalraLix.src.Screens.Team_Members_Planner.TeamMembersPlannerControl.TeamMembersPlannerControl();
			this.lbExternalTaskWarning = new TalvaDor.HLabel();
			this.plannerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbTeamMember
			// 
			this.lbTeamMember.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lbTeamMember.Location = new System.Drawing.Point(12, 33);
			this.lbTeamMember.Name = "lbTeamMember";
			this.lbTeamMember.Size = new System.Drawing.Size(146, 24);
			this.lbTeamMember.TabIndex = 0;
			this.lbTeamMember.Text = "Team Member";
			this.lbTeamMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbMemberName
			// 
			this.lbMemberName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbMemberName.Location = new System.Drawing.Point(32, 61);
			this.lbMemberName.Name = "lbMemberName";
			this.lbMemberName.Size = new System.Drawing.Size(80, 16);
			this.lbMemberName.TabIndex = 1;
			this.lbMemberName.Text = "Name:";
			// 
			// lbTitle
			// 
			this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lbTitle.Location = new System.Drawing.Point(12, 9);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(876, 24);
			this.lbTitle.TabIndex = 2;
			this.lbTitle.Text = "Team Member Planner";
			this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbEmail
			// 
			this.lbEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbEmail.Location = new System.Drawing.Point(280, 61);
			this.lbEmail.Name = "lbEmail";
			this.lbEmail.Size = new System.Drawing.Size(80, 16);
			this.lbEmail.TabIndex = 3;
			this.lbEmail.Text = "Email:";
			// 
			// btnViewWorkSchedule
			// 
			this.btnViewWorkSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnViewWorkSchedule.Location = new System.Drawing.Point(626, 56);
			this.btnViewWorkSchedule.Name = "btnViewWorkSchedule";
			this.btnViewWorkSchedule.Size = new System.Drawing.Size(222, 23);
			this.btnViewWorkSchedule.TabIndex = 4;
			this.btnViewWorkSchedule.Text = "View Work Schedule Calendar";
			this.btnViewWorkSchedule.UseVisualStyleBackColor = true;
			// 
			// lbPlannedTasks
			// 
			this.lbPlannedTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lbPlannedTasks.Location = new System.Drawing.Point(12, 89);
			this.lbPlannedTasks.Name = "lbPlannedTasks";
			this.lbPlannedTasks.Size = new System.Drawing.Size(870, 24);
			this.lbPlannedTasks.TabIndex = 5;
			this.lbPlannedTasks.Text = "Planned tasks";
			this.lbPlannedTasks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbNote
			// 
			this.lbNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.lbNote.Location = new System.Drawing.Point(32, 360);
			this.lbNote.Name = "lbNote";
			this.lbNote.Size = new System.Drawing.Size(600, 24);
			this.lbNote.TabIndex = 6;
			this.lbNote.Text = "Note: You can fix overallocation by moving the task or resize it in the view!";
			this.lbNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbSelectedTask
			// 
			this.lbSelectedTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lbSelectedTask.Location = new System.Drawing.Point(12, 394);
			this.lbSelectedTask.Name = "lbSelectedTask";
			this.lbSelectedTask.Size = new System.Drawing.Size(100, 24);
			this.lbSelectedTask.TabIndex = 7;
			this.lbSelectedTask.Text = "Selected task";
			this.lbSelectedTask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// viewLegend
			// 
			this.viewLegend.Location = new System.Drawing.Point(732, 360);
			this.viewLegend.Name = "viewLegend";
			this.viewLegend.Size = new System.Drawing.Size(150, 119);
			this.viewLegend.TabIndex = 8;
			// 
			// btnHelp
			// 
			this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnHelp.Location = new System.Drawing.Point(12, 523);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 9;
			this.btnHelp.Text = "Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnOk.Location = new System.Drawing.Point(726, 523);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 10;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnCancel.Location = new System.Drawing.Point(807, 523);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// cbIgnoreThisWarning
			// 
			this.cbIgnoreThisWarning.AutoSize = true;
			this.cbIgnoreThisWarning.BackColor = System.Drawing.SystemColors.Control;
			this.cbIgnoreThisWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbIgnoreThisWarning.Location = new System.Drawing.Point(490, 527);
			this.cbIgnoreThisWarning.Name = "cbIgnoreThisWarning";
			this.cbIgnoreThisWarning.Size = new System.Drawing.Size(174, 17);
			this.cbIgnoreThisWarning.TabIndex = 12;
			this.cbIgnoreThisWarning.Text = "Ignore this warning in the future";
			this.cbIgnoreThisWarning.UseVisualStyleBackColor = false;
			// 
			// lbTaskName
			// 
			this.lbTaskName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbTaskName.Location = new System.Drawing.Point(32, 422);
			this.lbTaskName.Name = "lbTaskName";
			this.lbTaskName.Size = new System.Drawing.Size(80, 16);
			this.lbTaskName.TabIndex = 13;
			this.lbTaskName.Text = "Name:";
			this.lbTaskName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbTaskStart
			// 
			this.lbTaskStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbTaskStart.Location = new System.Drawing.Point(32, 455);
			this.lbTaskStart.Name = "lbTaskStart";
			this.lbTaskStart.Size = new System.Drawing.Size(80, 16);
			this.lbTaskStart.TabIndex = 14;
			this.lbTaskStart.Text = "Start:";
			this.lbTaskStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbProject
			// 
			this.lbProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbProject.Location = new System.Drawing.Point(280, 422);
			this.lbProject.Name = "lbProject";
			this.lbProject.Size = new System.Drawing.Size(80, 16);
			this.lbProject.TabIndex = 15;
			this.lbProject.Text = "Project:";
			this.lbProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbProjectName
			// 
			this.lbProjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbProjectName.Location = new System.Drawing.Point(366, 424);
			this.lbProjectName.Name = "lbProjectName";
			this.lbProjectName.Size = new System.Drawing.Size(343, 16);
			this.lbProjectName.TabIndex = 16;
			this.lbProjectName.Text = "Project Name";
			// 
			// lbTaskFinish
			// 
			this.lbTaskFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbTaskFinish.Location = new System.Drawing.Point(280, 455);
			this.lbTaskFinish.Name = "lbTaskFinish";
			this.lbTaskFinish.Size = new System.Drawing.Size(80, 16);
			this.lbTaskFinish.TabIndex = 17;
			this.lbTaskFinish.Text = "Finish:";
			this.lbTaskFinish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbTaskDuration
			// 
			this.lbTaskDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbTaskDuration.Location = new System.Drawing.Point(521, 447);
			this.lbTaskDuration.Name = "lbTaskDuration";
			this.lbTaskDuration.Size = new System.Drawing.Size(80, 32);
			this.lbTaskDuration.TabIndex = 18;
			this.lbTaskDuration.Text = "Duration:";
			this.lbTaskDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboTeamMembersName
			// 
			this.comboTeamMembersName.BorderColor = System.Drawing.Color.Black;
			this.comboTeamMembersName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboTeamMembersName.FormattingEnabled = true;
			this.comboTeamMembersName.Location = new System.Drawing.Point(118, 58);
			this.comboTeamMembersName.Name = "hComboBox1";
			this.comboTeamMembersName.Size = new System.Drawing.Size(121, 21);
			this.comboTeamMembersName.TabIndex = 19;
			this.comboTeamMembersName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// comboTeamMembersEmail
			// 
			this.comboTeamMembersEmail.BorderColor = System.Drawing.Color.Black;
			this.comboTeamMembersEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboTeamMembersEmail.FormattingEnabled = true;
			this.comboTeamMembersEmail.Location = new System.Drawing.Point(376, 58);
			this.comboTeamMembersEmail.Name = "hComboBox2";
			this.comboTeamMembersEmail.Size = new System.Drawing.Size(121, 21);
			this.comboTeamMembersEmail.TabIndex = 20;
			this.comboTeamMembersEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// comboAssignments
			// 
			this.comboAssignments.BorderColor = System.Drawing.Color.Black;
			this.comboAssignments.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboAssignments.FormattingEnabled = true;
			this.comboAssignments.Location = new System.Drawing.Point(118, 421);
			this.comboAssignments.Name = "hComboBox3";
			this.comboAssignments.Size = new System.Drawing.Size(121, 21);
			this.comboAssignments.TabIndex = 21;
			this.comboAssignments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// dpTaskStart
			// 
			this.dpTaskStart.BackColor = System.Drawing.Color.White;
			this.dpTaskStart.CloseToolStripOnClick = true;
			this.dpTaskStart.DateTime = System.DateTime.Now;
			this.dpTaskStart.FirstDayOfWeek = System.DayOfWeek.Sunday;
			this.dpTaskStart.Format = null;
			this.dpTaskStart.IsDateTimeSet = true;
			this.dpTaskStart.IsForFinishDate = false;
			this.dpTaskStart.IsForProjectStartDate = false;
			this.dpTaskStart.IsManual = false;
			this.dpTaskStart.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
			this.dpTaskStart.IsMonthForSelectedDateTimeDisplayed = false;
			this.dpTaskStart.IsTimeEditorAllowed = false;
			this.dpTaskStart.Location = new System.Drawing.Point(118, 453);
			this.dpTaskStart.Margin = new System.Windows.Forms.Padding(0);
			this.dpTaskStart.MaxDate = ValdeTra.Mpp.MPPFile.MaxAllowedDate;
			this.dpTaskStart.MinDate = ValdeTra.Mpp.MPPFile.MinAllowedDate;
			this.dpTaskStart.MppFile = Global.app.mFile;
			this.dpTaskStart.Name = "dpTaskStart";
			this.dpTaskStart.ReadOnly = false;
			this.dpTaskStart.SelectionLength = 0;
			this.dpTaskStart.SelectionStart = 0;
			this.dpTaskStart.Size = new System.Drawing.Size(121, 21);
			this.dpTaskStart.TabIndex = 22;
			this.dpTaskStart.Text = "dpTaskStart";
			// 
			// dpTaskFinish
			// 
			this.dpTaskFinish.BackColor = System.Drawing.Color.White;
			this.dpTaskFinish.CloseToolStripOnClick = true;
			this.dpTaskFinish.DateTime = System.DateTime.Now;
			this.dpTaskFinish.FirstDayOfWeek = System.DayOfWeek.Sunday;
			this.dpTaskFinish.Format = null;
			this.dpTaskFinish.IsDateTimeSet = true;
			this.dpTaskFinish.IsForFinishDate = false;
			this.dpTaskFinish.IsForProjectStartDate = false;
			this.dpTaskFinish.IsManual = false;
			this.dpTaskFinish.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
			this.dpTaskFinish.IsMonthForSelectedDateTimeDisplayed = false;
			this.dpTaskFinish.IsTimeEditorAllowed = false;
			this.dpTaskFinish.Location = new System.Drawing.Point(369, 453);
			this.dpTaskFinish.Margin = new System.Windows.Forms.Padding(0);
			this.dpTaskFinish.MaxDate = ValdeTra.Mpp.MPPFile.MaxAllowedDate;
			this.dpTaskFinish.MinDate = ValdeTra.Mpp.MPPFile.MinAllowedDate;
			this.dpTaskFinish.MppFile = Global.app.mFile;
			this.dpTaskFinish.Name = "dpTaskFinish";
			this.dpTaskFinish.ReadOnly = false;
			this.dpTaskFinish.SelectionLength = 0;
			this.dpTaskFinish.SelectionStart = 0;
			this.dpTaskFinish.Size = new System.Drawing.Size(121, 21);
			this.dpTaskFinish.TabIndex = 23;
			this.dpTaskFinish.Text = "dpTaskFinish";
			// 
			// duration
			// 
			this.duration.Amount = 0F;
			this.duration.CurrentDurationUnit = null;
			this.duration.IsEscapePressed = false;
			this.duration.IsValueValid = false;
			this.duration.Location = new System.Drawing.Point(607, 453);
			this.duration.MaximumAmount = 100F;
			this.duration.MinimumAmount = 0F;
			this.duration.Name = "duration";
			this.duration.SelectionLength = 0;
			this.duration.SelectionStart = 0;
			this.duration.Size = new System.Drawing.Size(121, 21);
			this.duration.TabIndex = 24;
			this.duration.Text = "";
			// 
			// plannerPanel
			// 
			this.plannerPanel.BackColor = System.Drawing.SystemColors.Control;
			this.plannerPanel.Controls.Add(this.plannerControl);
			this.plannerPanel.Controls.Add(this.plannerVScrollBar);
			this.plannerPanel.Controls.Add(this.plannerHScrollBar);
			this.plannerPanel.Location = new System.Drawing.Point(35, 116);
			this.plannerPanel.Name = "plannerPanel";
			this.plannerPanel.Size = new System.Drawing.Size(830, 229);
			this.plannerPanel.TabIndex = 25;
			// 
			// plannerHScrollBar
			// 
			this.plannerHScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.plannerHScrollBar.Location = new System.Drawing.Point(0, 212);
			this.plannerHScrollBar.Name = "plannerHScrollBar";
			this.plannerHScrollBar.Size = new System.Drawing.Size(813, 17);
			this.plannerHScrollBar.TabIndex = 0;
			// 
			// plannerVScrollBar
			// 
			this.plannerVScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.plannerVScrollBar.Location = new System.Drawing.Point(813, 0);
			this.plannerVScrollBar.Name = "plannerVScrollBar";
			this.plannerVScrollBar.Size = new System.Drawing.Size(17, 212);
			this.plannerVScrollBar.TabIndex = 1;
			// 
			// plannerControl
			// 
			this.plannerControl.Location = new System.Drawing.Point(0, 0);
			this.plannerControl.Name = "plannerControl";
			this.plannerControl.Size = new System.Drawing.Size(813, 212);
			this.plannerControl.TabIndex = 2;
			// 
			// lbExternalTaskWarning
			// 
			this.lbExternalTaskWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lbExternalTaskWarning.Location = new System.Drawing.Point(32, 482);
			this.lbExternalTaskWarning.Name = "lbExternalTaskWarning";
			this.lbExternalTaskWarning.Size = new System.Drawing.Size(696, 23);
			this.lbExternalTaskWarning.TabIndex = 26;
			this.lbExternalTaskWarning.Text = "This is an external task and it cannot be modified outside its project.";
			this.lbExternalTaskWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TeamMemberPlannerDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(894, 561);
			this.Controls.Add(this.lbExternalTaskWarning);
			this.Controls.Add(this.plannerPanel);
			this.Controls.Add(this.duration);
			this.Controls.Add(this.dpTaskFinish);
			this.Controls.Add(this.dpTaskStart);
			this.Controls.Add(this.comboAssignments);
			this.Controls.Add(this.comboTeamMembersEmail);
			this.Controls.Add(this.comboTeamMembersName);
			this.Controls.Add(this.lbTaskDuration);
			this.Controls.Add(this.lbTaskFinish);
			this.Controls.Add(this.lbProjectName);
			this.Controls.Add(this.lbProject);
			this.Controls.Add(this.lbTaskStart);
			this.Controls.Add(this.lbTaskName);
			this.Controls.Add(this.cbIgnoreThisWarning);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.viewLegend);
			this.Controls.Add(this.lbSelectedTask);
			this.Controls.Add(this.lbNote);
			this.Controls.Add(this.lbPlannedTasks);
			this.Controls.Add(this.btnViewWorkSchedule);
			this.Controls.Add(this.lbEmail);
			this.Controls.Add(this.lbTitle);
			this.Controls.Add(this.lbMemberName);
			this.Controls.Add(this.lbTeamMember);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TeamMemberPlannerDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Team Member Planner";
			this.plannerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
