/*
 * Shows a dialog for updating progress on the tasks selected in the active view, and writes the
 * user's edits back through ProjectUpdate.UpdateTasks. The constructor takes a snapshot of the
 * selection. The Load handler then fills the controls from the file and from the task, and only
 * after that attaches the change handlers, so values set during loading are not recorded in the
 * model. Each handler turns a control's value into a string property of m_UpdateModel. On OK, the
 * snapshot and the model are passed to UpdateTasks, and the application is marked as changed if
 * that call returns true. Show is the entry point: it skips the dialog when nothing is selected
 * and refreshes the view after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static UPSClient_PCL.Funks.ExternalFunkLinkBuilder;
using static ValdeTra.support.Validators.DurationValidator;
using static ValdeTra.Mpp.MPPFile;
using static ValdeTra.Mpp.MPPUtility;
using static ValdeTra.src.schedule.ProjectUpdate.ProjectUpdate;
using static ValdeTra.src.support.Tracking.Tracking;
using static ValdeTra.src.util.DateUtil;

namespace Velvario.GalraLix.src.Forms.UpdateProject
{
    /// <summary>
    /// Class representing the Update Tasks dialog window
    /// </summary>
    public class UpdateTasks : Form
    {
        /// <summary>
        /// Holds only the values the user edits. Each change handler writes one property as text,
        /// and btnOk_Click passes the whole model to ProjectUpdate.UpdateTasks.
        /// </summary>
        private readonly ValdeTra.src.schedule.ProjectUpdate.Models.UpdateTasksModel m_UpdateModel = new ValdeTra.src.schedule.ProjectUpdate.Models.UpdateTasksModel();

        /// <summary>
        /// Creates and initializes the Update Tasks dialog window
        /// </summary>
        public UpdateTasks()
        {
            // InitializeComponent must run first because it creates the pickers. It also sets a
            // designer date range, which the next lines replace with MinAllowedDate and
            // MaxAllowedDate.
            InitializeComponent();
            dpActualStart.MaxDate = MaxAllowedDate;
            dpActualStart.MinDate = MinAllowedDate;
            dpActualStart.DateTime = DateTime.Today;
            dpActualFinish.MaxDate = MaxAllowedDate;
            dpActualFinish.MinDate = MinAllowedDate;
            dpActualFinish.DateTime = DateTime.Today;
            // The selection is captured once here, so selection changes in the view after
            // construction do not affect the dialog.
            m_SelectedTasks = GetSelectedTasks();
        }

        /// <summary>
        /// This initializer runs before the constructor body, so the array is empty until the
        /// constructor replaces it with the real selection.
        /// </summary>
        private readonly ValdeTra.Mpp.Task[] m_SelectedTasks = new ValdeTra.Mpp.Task[0];

        /// <summary>
        /// Returns currently selected task(s) form the active view.
        /// Returns an empty array if no tasks are currently selected
        /// </summary>
        /// <returns>The selected tasks</returns>
        public ValdeTra.Mpp.Task[] GetSelectedTasks()
        {
            List<ValdeTra.Mpp.Task> selectedTasksList = new List<ValdeTra.Mpp.Task>();
            // The `as` cast gives null when the view returns null or a different collection type,
            // and both cases return an empty array below.
            ValdeTra.Support.Collections.ArrayList selectedItems = Global.app.activeView.GetSelectedItems() as ValdeTra.Support.Collections.ArrayList;

            if (selectedItems is null)
            {
                return new ValdeTra.Mpp.Task[0];
            }

            foreach (object selectedItem in (List<object>)selectedItems)
            {
                // Skips items that are not tasks and tasks whose IsNull is set. For example, three
                // selected items including one null task give an array of two.
                if (selectedItem is ValdeTra.Mpp.Task task && !task.IsNull)
                {
                    selectedTasksList.Add((ValdeTra.Mpp.Task)selectedItem);
                }
            }

            return selectedTasksList.ToArray();
        }

        /// <summary>
        /// The steps run in this order: tracking, localized captions, picker and editor setup from
        /// the current file, field values, and finally the change handlers.
        /// </summary>
        private void UpdateTasks_Load(object sender, EventArgs e)
        {
            Track_DialogOpened(GetType().Name);
            SetLanguage();

            ValdeTra.Mpp.MPPFile mFile = Global.app.mFile;

            dpActualStart.MppFile = mFile;
            dpActualStart.SelectionLength = 0;
            dpActualStart.SelectionStart = 0;
            dpActualStart.IsMonthForSelectedDateTimeDisplayed = true;
            dpActualStart.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            dpActualStart.IsDateTimeSet = true;
            dpActualStart.IsTimeEditorAllowed = true;
            dpActualStart.CloseToolStripOnClick = false;
            // Both pickers display dates with the file's default date pattern and start weeks on
            // the project's configured week start day.
            dpActualStart.Format = ((ValdeTra.Mpp.DateFormat)mFile.OptionsViewDate.Patterns[mFile.OptionsViewDate.Default]).ToString();
            dpActualStart.FirstDayOfWeek = (DayOfWeek)mFile.ProjectHeader.WeekStartDay;
            dpActualStart.IsForProjectStartDate = false;

            dpActualFinish.MppFile = mFile;
            dpActualFinish.SelectionLength = 0;
            dpActualFinish.SelectionStart = 0;
            dpActualFinish.IsMonthForSelectedDateTimeDisplayed = true;
            dpActualFinish.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            dpActualFinish.IsDateTimeSet = true;
            dpActualFinish.IsTimeEditorAllowed = true;
            dpActualFinish.CloseToolStripOnClick = false;
            dpActualFinish.Format = ((ValdeTra.Mpp.DateFormat)mFile.OptionsViewDate.Patterns[mFile.OptionsViewDate.Default]).ToString();
            dpActualFinish.FirstDayOfWeek = (DayOfWeek)mFile.ProjectHeader.WeekStartDay;
            dpActualFinish.IsForProjectStartDate = false;
            // Only the finish picker is flagged as a finish date, which is the only setting that
            // differs between the two pickers.
            dpActualFinish.IsForFinishDate = true;

            percentComplete.Initialize(Global.app.Lang, Global.app.ApplicationName);
            actualDuration.Initialize(mFile, Global.app.ApplicationName);
            remainingDuration.Initialize(mFile, Global.app.ApplicationName);

            // Values are shown only for a single selected task. A selection of two or more tasks
            // goes to the blank branch.
            if (m_SelectedTasks.Length == 1)
            {
                ValdeTra.Mpp.Task selectedTask = m_SelectedTasks[0];
                tbName.Text = selectedTask.Name;
                tbDuration.Text = selectedTask.Duration.ToString();
                SetPercentCompleteValue(selectedTask.PercentComplete.ToString());
                SetDurationValue(actualDuration, selectedTask.ActualDuration.ToString());
                SetDurationValue(remainingDuration, selectedTask.RemainingDuration.ToString());

                DateTime today = DateTime.Today;
                // An actual date equal to DateTime.MinValue counts as unset. The picker still
                // holds today with the file's default start time, but its text stays empty, so
                // nothing is displayed until the user picks a date.
                dpActualStart.DateTime = selectedTask.ActualStart.Date != DateTime.MinValue ? selectedTask.ActualStart.Date : AddDefaultStartOrEndTimeOfDay(mFile, today, false);
                dpActualStart.Text = selectedTask.ActualStart.Date != DateTime.MinValue ? Global.app.OptionsViewDate.GetDefaultDate(dpActualStart.DateTime, mFile) : "";
                // The true flag asks for the default end-of-day time instead of the start time.
                dpActualFinish.DateTime = selectedTask.ActualFinish.Date != DateTime.MinValue ? selectedTask.ActualFinish.Date : AddDefaultStartOrEndTimeOfDay(mFile, today, true);
                dpActualFinish.Text = selectedTask.ActualFinish.Date != DateTime.MinValue ? Global.app.OptionsViewDate.GetDefaultDate(dpActualFinish.DateTime, mFile) : "";

                tbCurrentStart.Text = selectedTask.Start.ToString();
                tbCurrentFinish.Text = selectedTask.Finish.ToString();

                btnNotes.Enabled = true;
                // A null Summary counts as a non-summary task. For summary tasks, all five
                // progress editors are disabled, while the name, dates and Notes stay visible.
                if (selectedTask.Summary?.Bool ?? false)
                {
                    percentComplete.Enabled = false;
                    actualDuration.Enabled = false;
                    remainingDuration.Enabled = false;
                    dpActualStart.Enabled = false;
                    dpActualFinish.Enabled = false;
                }
            }
            else
            {
                tbName.Text = "";
                tbDuration.Text = "";
                percentComplete.Text = "";
                actualDuration.Text = "";
                remainingDuration.Text = "";
                // An empty string is passed through the duration validator. If validation throws,
                // SetDurationValue falls back to a default duration, so the control still gets an
                // amount and a unit.
                SetDurationValue(actualDuration, "");
                SetDurationValue(remainingDuration, "");

                DateTime dateTime = DateTime.Today;
                dpActualStart.DateTime = AddDefaultStartOrEndTimeOfDay(mFile, dateTime, false);
                dpActualStart.Text = "";
                dpActualFinish.DateTime = AddDefaultStartOrEndTimeOfDay(mFile, dateTime, true);
                dpActualFinish.Text = "";

                tbCurrentStart.Text = "";
                tbCurrentFinish.Text = "";

                btnNotes.Enabled = false;
            }

            // The handlers are attached last, so the values assigned above never reach
            // m_UpdateModel.
            SetupCallbacks();
        }

        /// <summary>
        /// Every caption comes from the language table. Button texts go through RemoveAmp, and
        /// field labels get a trailing colon added here.
        /// </summary>
        private void SetLanguage()
        {
            ValdeTra.Mpp.Lang lang = Global.app.Lang;
            Text = lang.ValueForKey("kUpdateTasks_Title");
            lbName.Text = lang.ValueForKey("kFRMTaskInfo_Name");
            lbDuration.Text = lang.ValueForKey("kFRMTaskInfo_Duration");
            lbPercentComplete.Text = lang.ValueForKey("TASK_PERCENT_COMPLETE") + ":";
            lbActualDuration.Text = lang.ValueForKey("TASK_ACTUAL_DURATION", 10) + ":";
            lbRemainingDuration.Text = lang.ValueForKey("TASK_REMAINING_DURATION", 13) + ":";
            gbActual.Text = lang.ValueForKey("kUpdateTasks_Actual");
            gbCurrent.Text = lang.ValueForKey("kUpdateTasks_Current");
            lbActualStart.Text = lang.ValueForKey("TASK_START") + ":";
            lbActualFinish.Text = lang.ValueForKey("TASK_FINISH") + ":";
            lbCurrentStart.Text = lang.ValueForKey("TASK_START") + ":";
            lbCurrentFinish.Text = lang.ValueForKey("TASK_FINISH") + ":";
            btnHelp.Text = RemoveAmp(lang.ValueForKey("kHelp"));
            btnNotes.Text = RemoveAmp(lang.ValueForKey("kFRMTaskInfo_Notes")) + "...";
            btnOk.Text = RemoveAmp(lang.ValueForKey("kOK"));
            btnCancel.Text = RemoveAmp(lang.ValueForKey("kCancel"));
        }

        private void SetupCallbacks()
        {
            percentComplete.AmountChanged += PercentComplete_AmountChanged;
            actualDuration.AmountChanged += ActualDuration_AmountChanged;
            remainingDuration.AmountChanged += RemainingDuration_AmountChanged;
            dpActualStart.DatePickerTextChanged += DpActualStart_DatePickerTextChanged;
            dpActualFinish.DatePickerTextChanged += DpActualFinish_DatePickerTextChanged;
        }

        /// <summary>
        /// Stores the amount followed by a percent sign. For example, an amount of 50 becomes
        /// "50%".
        /// </summary>
        private void PercentComplete_AmountChanged(object sender, EventArgs args) => m_UpdateModel.PercentComplete = percentComplete.Amount.ToString() + "%";

        private void ActualDuration_AmountChanged(object sender, EventArgs args)
        {
            // Exactly 1.0 uses the singular unit name and any other amount uses the plural. For
            // example, 1 gives "1 " plus the singular name, and 2.5 gives "2.5 " plus the plural
            // name.
            string duration = actualDuration.Amount == 1.0 ? actualDuration.Amount.ToString() + " " + actualDuration.CurrentDurationUnit.SingularTimeUnit
                                                : actualDuration.Amount.ToString() + " " + actualDuration.CurrentDurationUnit.PluralTimeUnit;
            m_UpdateModel.ActualDuration = duration;
        }

        private void RemainingDuration_AmountChanged(object sender, EventArgs args)
        {
            string duration = remainingDuration.Amount == 1.0 ? remainingDuration.Amount.ToString() + " " + remainingDuration.CurrentDurationUnit.SingularTimeUnit
                                                : remainingDuration.Amount.ToString() + " " + remainingDuration.CurrentDurationUnit.PluralTimeUnit;
            m_UpdateModel.RemainingDuration = duration;
        }

        /// <summary>
        /// The model takes whatever GetRightDateValue returns for the picker's current text.
        /// </summary>
        private void DpActualStart_DatePickerTextChanged(object sender) => m_UpdateModel.ActualStart = dpActualStart.GetRightDateValue();

        private void DpActualFinish_DatePickerTextChanged(object sender) => m_UpdateModel.ActualFinish = dpActualFinish.GetRightDateValue();

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no tasks selected, OK closes the dialog without calling the update.
            if (m_SelectedTasks.Length == 0)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            // UpdateTasks reports through its return value whether anything changed, and only true
            // sets the global changesWereMade flag. The dialog result is OK either way, so Show
            // still refreshes the view.
            if (ValdeTra.src.schedule.ProjectUpdate.ProjectUpdate.UpdateTasks(Global.app.mFile, m_SelectedTasks, m_UpdateModel))
            {
                Global.app.changesWereMade = true;
            }

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnNotes_Click(object sender, EventArgs e)
        {
            // Notes can only be edited for exactly one task, matching the Enabled state set in the
            // Load handler.
            if (m_SelectedTasks.Length != 1)
            {
                return;
            }

            // The notes dialog starts from the task's current notes, and its RTF is copied into
            // the model only when that dialog returns OK. The using block disposes it afterwards.
            using (Notes notes = new Notes(m_SelectedTasks[0].Notes))
            {
                notes.ShowDialog(this);
                if (notes.DialogResult == DialogResult.OK)
                {
                    m_UpdateModel.Notes = notes.NotesRtf;
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the link returned by GetLink through the shell.
            System.Diagnostics.Process.Start(GetLink(394));
        }

        private void SetPercentCompleteValue(string percentCompleteStr)
        {
            // The validator returns an empty string for rejected input. In that case the field is
            // cleared and Amount keeps its previous value. Otherwise the validated text is parsed
            // as a float, and the original string is shown.
            string validatedValueStr = new ValdeTra.support.Validators.CompleteValidator(Global.app.Lang).GetValidatedUserInput(percentCompleteStr);
            if (validatedValueStr != "")
            {
                percentComplete.Amount = float.Parse(validatedValueStr);
                percentComplete.Text = percentCompleteStr;
            }
            else
            {
                percentComplete.Text = "";
            }
        }

        /// <summary>
        /// Shows the raw text first, then tries to validate it into an amount and unit. The unit is
        /// applied only when both its singular and plural names exist.
        /// </summary>
        private static void SetDurationValue(TalvaDor.HDurationUpAndDown control, string text)
        {
            control.Text = text;
            try
            {
                ValdeTra.support.Validators.Duration duration = new ValdeTra.support.Validators.DurationValidator(Global.app.mFile).GetValidatedUserInput(text);
                control.Amount = duration.Time;
                if (duration.TimeUnit.SingularTimeUnit != null && duration.TimeUnit.PluralTimeUnit != null)
                {
                    control.CurrentDurationUnit = duration.TimeUnit;
                }
            }
            catch
            {
                // If validation throws, a duration built from an empty string is validated
                // instead, and its amount and unit are applied without the null check.
                ValdeTra.Mpp.MPPDuration mppDuration = new ValdeTra.Mpp.MPPDuration(Global.app.mFile, "", false);
                ValdeTra.support.Validators.Duration duration = new ValdeTra.support.Validators.DurationValidator(Global.app.mFile).GetValidatedUserInput(mppDuration.ToString());
                control.Amount = duration.Time;
                control.CurrentDurationUnit = duration.TimeUnit;
            }
        }

        /// <summary>
        /// Intercepts key events at form-level, so that Escape key can send a cancellation
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier keys cancels and closes the dialog. Every other key, and
            // Escape with modifiers, goes to the base handling.
            if (ModifierKeys == Keys.None)
                switch (keyData)
                {
                    case Keys.Escape:
                        DialogResult = DialogResult.Cancel;
                        this.Close();
                        return true;
                }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Shows the UpdateTasks dialog
        /// </summary>
        public static void Show(Control parent)
        {
            using (UpdateTasks frm = new UpdateTasks())
            {
                // This queries the view again instead of reading the snapshot. When it is empty,
                // the method returns before ShowDialog, so the Load handler never runs.
                if (frm.GetSelectedTasks().Length == 0)
                {
                    return;
                }

                frm.ShowDialog(parent);

                if (frm.DialogResult == DialogResult.OK)
                {
                    // The view is redrawn only after OK, so Cancel and Escape leave the screen
                    // unchanged.
                    Global.app.activeView.RefreshScreen(true, false);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only if it was
            // created. Base cleanup runs in every case.
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbName = new TalvaDor.HLabel();
            this.lbDuration = new TalvaDor.HLabel();
            this.tbDuration = new TalvaDor.HTextBox();
            this.lbPercentComplete = new TalvaDor.HLabel();
            this.lbActualDuration = new TalvaDor.HLabel();
            this.lbRemainingDuration = new TalvaDor.HLabel();
            this.gbActual = new System.Windows.Forms.GroupBox();
            this.dpActualFinish = new TalvaDor.HDatePicker();
            this.dpActualStart = new TalvaDor.HDatePicker();
            this.lbActualFinish = new TalvaDor.HLabel();
            this.lbActualStart = new TalvaDor.HLabel();
            this.gbCurrent = new System.Windows.Forms.GroupBox();
            this.tbCurrentFinish = new TalvaDor.HTextBox();
            this.tbCurrentStart = new TalvaDor.HTextBox();
            this.lbCurrentFinish = new TalvaDor.HLabel();
            this.lbCurrentStart = new TalvaDor.HLabel();
            this.btnCancel = new TalvaDor.HButton();
            this.btnOk = new TalvaDor.HButton();
            this.btnNotes = new TalvaDor.HButton();
            this.btnHelp = new TalvaDor.HButton();
            this.actualDuration = new TalvaDor.HDurationUpAndDown();
            this.remainingDuration = new TalvaDor.HDurationUpAndDown();
            this.percentComplete = new TalvaDor.HCompleteUpAndDown();
            this.tbName = new TalvaDor.HTextBox();
            this.gbActual.SuspendLayout();
            this.gbCurrent.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.AutoEllipsis = true;
            this.lbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbName.Location = new System.Drawing.Point(12, 14);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(56, 13);
            this.lbName.TabIndex = 9;
            this.lbName.Text = "Name:";
            // 
            // lbDuration
            // 
            this.lbDuration.AutoEllipsis = true;
            this.lbDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbDuration.Location = new System.Drawing.Point(309, 14);
            this.lbDuration.Name = "lbDuration";
            this.lbDuration.Size = new System.Drawing.Size(59, 13);
            this.lbDuration.TabIndex = 10;
            this.lbDuration.Text = "Duration:";
            // 
            // tbDuration
            // 
            this.tbDuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbDuration.Location = new System.Drawing.Point(374, 12);
            this.tbDuration.Name = "tbDuration";
            this.tbDuration.ReadOnly = true;
            this.tbDuration.Size = new System.Drawing.Size(54, 20);
            this.tbDuration.TabIndex = 1;
            // 
            // lbPercentComplete
            // 
            this.lbPercentComplete.AutoEllipsis = true;
            this.lbPercentComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbPercentComplete.Location = new System.Drawing.Point(12, 47);
            this.lbPercentComplete.Name = "lbPercentComplete";
            this.lbPercentComplete.Size = new System.Drawing.Size(75, 13);
            this.lbPercentComplete.TabIndex = 11;
            this.lbPercentComplete.Text = "% Complete:";
            // 
            // lbActualDuration
            // 
            this.lbActualDuration.AutoEllipsis = true;
            this.lbActualDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbActualDuration.Location = new System.Drawing.Point(153, 47);
            this.lbActualDuration.Name = "lbActualDuration";
            this.lbActualDuration.Size = new System.Drawing.Size(67, 13);
            this.lbActualDuration.TabIndex = 12;
            this.lbActualDuration.Text = "Actual dur:";
            // 
            // lbRemainingDuration
            // 
            this.lbRemainingDuration.AutoEllipsis = true;
            this.lbRemainingDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbRemainingDuration.Location = new System.Drawing.Point(286, 47);
            this.lbRemainingDuration.Name = "lbRemainingDuration";
            this.lbRemainingDuration.Size = new System.Drawing.Size(82, 13);
            this.lbRemainingDuration.TabIndex = 13;
            this.lbRemainingDuration.Text = "Remaining dur:";
            // 
            // gbActual
            // 
            this.gbActual.Controls.Add(this.dpActualFinish);
            this.gbActual.Controls.Add(this.dpActualStart);
            this.gbActual.Controls.Add(this.lbActualFinish);
            this.gbActual.Controls.Add(this.lbActualStart);
            this.gbActual.Location = new System.Drawing.Point(12, 74);
            this.gbActual.Name = "gbActual";
            this.gbActual.Size = new System.Drawing.Size(205, 72);
            this.gbActual.TabIndex = 14;
            this.gbActual.TabStop = false;
            this.gbActual.Text = "Actual";
            // 
            // dpActualFinish
            // 
            this.dpActualFinish.BackColor = System.Drawing.Color.White;
            this.dpActualFinish.CloseToolStripOnClick = true;
            this.dpActualFinish.DateTime = new System.DateTime(1984, 1, 1, 0, 0, 0, 0);
            this.dpActualFinish.FirstDayOfWeek = System.DayOfWeek.Sunday;
            this.dpActualFinish.Format = null;
            this.dpActualFinish.IsDateTimeSet = true;
            this.dpActualFinish.IsForFinishDate = false;
            this.dpActualFinish.IsForProjectStartDate = false;
            this.dpActualFinish.IsManual = false;
            this.dpActualFinish.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            this.dpActualFinish.IsMonthForSelectedDateTimeDisplayed = false;
            this.dpActualFinish.IsTimeEditorAllowed = false;
            this.dpActualFinish.Location = new System.Drawing.Point(59, 42);
            this.dpActualFinish.Margin = new System.Windows.Forms.Padding(0);
            this.dpActualFinish.MaxDate = new System.DateTime(2149, 12, 31, 0, 0, 0, 0);
            this.dpActualFinish.MinDate = new System.DateTime(1984, 1, 1, 0, 0, 0, 0);
            this.dpActualFinish.MppFile = null;
            this.dpActualFinish.Name = "dpActualFinish";
            this.dpActualFinish.ReadOnly = false;
            this.dpActualFinish.SelectionLength = 0;
            this.dpActualFinish.SelectionStart = 0;
            this.dpActualFinish.Size = new System.Drawing.Size(137, 20);
            this.dpActualFinish.TabIndex = 1;
            this.dpActualFinish.Text = "hDatePicker2";
            // 
            // dpActualStart
            // 
            this.dpActualStart.BackColor = System.Drawing.Color.White;
            this.dpActualStart.CloseToolStripOnClick = true;
            this.dpActualStart.DateTime = new System.DateTime(1984, 1, 1, 0, 0, 0, 0);
            this.dpActualStart.FirstDayOfWeek = System.DayOfWeek.Sunday;
            this.dpActualStart.Format = null;
            this.dpActualStart.IsDateTimeSet = true;
            this.dpActualStart.IsForFinishDate = false;
            this.dpActualStart.IsForProjectStartDate = false;
            this.dpActualStart.IsManual = false;
            this.dpActualStart.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            this.dpActualStart.IsMonthForSelectedDateTimeDisplayed = false;
            this.dpActualStart.IsTimeEditorAllowed = false;
            this.dpActualStart.Location = new System.Drawing.Point(59, 16);
            this.dpActualStart.Margin = new System.Windows.Forms.Padding(0);
            this.dpActualStart.MaxDate = new System.DateTime(2149, 12, 31, 0, 0, 0, 0);
            this.dpActualStart.MinDate = new System.DateTime(1984, 1, 1, 0, 0, 0, 0);
            this.dpActualStart.MppFile = null;
            this.dpActualStart.Name = "dpActualStart";
            this.dpActualStart.ReadOnly = false;
            this.dpActualStart.SelectionLength = 0;
            this.dpActualStart.SelectionStart = 0;
            this.dpActualStart.Size = new System.Drawing.Size(137, 20);
            this.dpActualStart.TabIndex = 0;
            this.dpActualStart.Text = "hDatePicker1";
            // 
            // lbActualFinish
            // 
            this.lbActualFinish.AutoEllipsis = true;
            this.lbActualFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbActualFinish.Location = new System.Drawing.Point(6, 44);
            this.lbActualFinish.Name = "lbActualFinish";
            this.lbActualFinish.Size = new System.Drawing.Size(50, 13);
            this.lbActualFinish.TabIndex = 3;
            this.lbActualFinish.Text = "Finish:";
            // 
            // lbActualStart
            // 
            this.lbActualStart.AutoEllipsis = true;
            this.lbActualStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbActualStart.Location = new System.Drawing.Point(6, 20);
            this.lbActualStart.Name = "lbActualStart";
            this.lbActualStart.Size = new System.Drawing.Size(50, 13);
            this.lbActualStart.TabIndex = 2;
            this.lbActualStart.Text = "Start:";
            // 
            // gbCurrent
            // 
            this.gbCurrent.Controls.Add(this.tbCurrentFinish);
            this.gbCurrent.Controls.Add(this.tbCurrentStart);
            this.gbCurrent.Controls.Add(this.lbCurrentFinish);
            this.gbCurrent.Controls.Add(this.lbCurrentStart);
            this.gbCurrent.Location = new System.Drawing.Point(223, 74);
            this.gbCurrent.Name = "gbCurrent";
            this.gbCurrent.Size = new System.Drawing.Size(205, 72);
            this.gbCurrent.TabIndex = 15;
            this.gbCurrent.TabStop = false;
            this.gbCurrent.Text = "Current";
            // 
            // tbCurrentFinish
            // 
            this.tbCurrentFinish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCurrentFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbCurrentFinish.Location = new System.Drawing.Point(62, 42);
            this.tbCurrentFinish.Name = "tbCurrentFinish";
            this.tbCurrentFinish.ReadOnly = true;
            this.tbCurrentFinish.Size = new System.Drawing.Size(134, 20);
            this.tbCurrentFinish.TabIndex = 1;
            // 
            // tbCurrentStart
            // 
            this.tbCurrentStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCurrentStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbCurrentStart.Location = new System.Drawing.Point(62, 16);
            this.tbCurrentStart.Name = "tbCurrentStart";
            this.tbCurrentStart.ReadOnly = true;
            this.tbCurrentStart.Size = new System.Drawing.Size(134, 20);
            this.tbCurrentStart.TabIndex = 0;
            // 
            // lbCurrentFinish
            // 
            this.lbCurrentFinish.AutoEllipsis = true;
            this.lbCurrentFinish.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbCurrentFinish.Location = new System.Drawing.Point(6, 44);
            this.lbCurrentFinish.Name = "lbCurrentFinish";
            this.lbCurrentFinish.Size = new System.Drawing.Size(50, 13);
            this.lbCurrentFinish.TabIndex = 3;
            this.lbCurrentFinish.Text = "Finish:";
            // 
            // lbCurrentStart
            // 
            this.lbCurrentStart.AutoEllipsis = true;
            this.lbCurrentStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbCurrentStart.Location = new System.Drawing.Point(6, 20);
            this.lbCurrentStart.Name = "lbCurrentStart";
            this.lbCurrentStart.Size = new System.Drawing.Size(32, 13);
            this.lbCurrentStart.TabIndex = 2;
            this.lbCurrentStart.Text = "Start:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(353, 159);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOk.Location = new System.Drawing.Point(270, 159);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnNotes
            // 
            this.btnNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnNotes.Location = new System.Drawing.Point(189, 159);
            this.btnNotes.Name = "btnNotes";
            this.btnNotes.Size = new System.Drawing.Size(75, 23);
            this.btnNotes.TabIndex = 6;
            this.btnNotes.Text = "Notes...";
            this.btnNotes.UseVisualStyleBackColor = true;
            this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnHelp.Location = new System.Drawing.Point(12, 159);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // actualDuration
            // 
            this.actualDuration.Amount = 0F;
            this.actualDuration.CurrentDurationUnit = null;
            this.actualDuration.IsEscapePressed = false;
            this.actualDuration.IsValueValid = false;
            this.actualDuration.Location = new System.Drawing.Point(226, 43);
            this.actualDuration.MaximumAmount = 100F;
            this.actualDuration.MinimumAmount = 0F;
            this.actualDuration.Name = "actualDuration";
            this.actualDuration.SelectionLength = 0;
            this.actualDuration.SelectionStart = 0;
            this.actualDuration.Size = new System.Drawing.Size(54, 20);
            this.actualDuration.TabIndex = 3;
            this.actualDuration.Text = "hDurationUpAndDown1";
            // 
            // remainingDuration
            // 
            this.remainingDuration.Amount = 0F;
            this.remainingDuration.CurrentDurationUnit = null;
            this.remainingDuration.IsEscapePressed = false;
            this.remainingDuration.IsValueValid = false;
            this.remainingDuration.Location = new System.Drawing.Point(374, 43);
            this.remainingDuration.MaximumAmount = 100F;
            this.remainingDuration.MinimumAmount = 0F;
            this.remainingDuration.Name = "remainingDuration";
            this.remainingDuration.SelectionLength = 0;
            this.remainingDuration.SelectionStart = 0;
            this.remainingDuration.Size = new System.Drawing.Size(54, 20);
            this.remainingDuration.TabIndex = 4;
            this.remainingDuration.Text = "hDurationUpAndDown2";
            // 
            // percentComplete
            // 
            this.percentComplete.Amount = 0F;
            this.percentComplete.IsEscapePressed = false;
            this.percentComplete.IsValueValid = false;
            this.percentComplete.Location = new System.Drawing.Point(93, 43);
            this.percentComplete.MaximumAmount = 100F;
            this.percentComplete.MinimumAmount = 0F;
            this.percentComplete.Name = "percentComplete";
            this.percentComplete.SelectionLength = 0;
            this.percentComplete.SelectionStart = 0;
            this.percentComplete.Size = new System.Drawing.Size(54, 20);
            this.percentComplete.TabIndex = 2;
            this.percentComplete.Text = "hCompleteUpAndDown1";
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbName.Location = new System.Drawing.Point(74, 12);
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(229, 20);
            this.tbName.TabIndex = 0;
            // 
            // UpdateTasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(440, 194);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.percentComplete);
            this.Controls.Add(this.remainingDuration);
            this.Controls.Add(this.actualDuration);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.gbCurrent);
            this.Controls.Add(this.btnNotes);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbActual);
            this.Controls.Add(this.lbRemainingDuration);
            this.Controls.Add(this.lbActualDuration);
            this.Controls.Add(this.lbPercentComplete);
            this.Controls.Add(this.tbDuration);
            this.Controls.Add(this.lbDuration);
            this.Controls.Add(this.lbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateTasks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update Tasks";
            this.Load += new System.EventHandler(this.UpdateTasks_Load);
            this.gbActual.ResumeLayout(false);
            this.gbCurrent.ResumeLayout(false);
            this.gbCurrent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private TalvaDor.HLabel lbName;
        private TalvaDor.HLabel lbDuration;
        private TalvaDor.HTextBox tbDuration;
        private TalvaDor.HLabel lbPercentComplete;
        private TalvaDor.HLabel lbActualDuration;
        private TalvaDor.HLabel lbRemainingDuration;
        private System.Windows.Forms.GroupBox gbActual;
        private TalvaDor.HLabel lbActualFinish;
        private TalvaDor.HLabel lbActualStart;
        private System.Windows.Forms.GroupBox gbCurrent;
        private TalvaDor.HLabel lbCurrentFinish;
        private TalvaDor.HLabel lbCurrentStart;
        private TalvaDor.HButton btnCancel;
        private TalvaDor.HButton btnOk;
        private TalvaDor.HButton btnNotes;
        private TalvaDor.HButton btnHelp;
        /// <summary>
        /// The two pickers are configured in the constructor and the Load handler, and their values
        /// are read back through GetRightDateValue.
        /// </summary>
        private TalvaDor.HDatePicker dpActualFinish;
        private TalvaDor.HDatePicker dpActualStart;
        private TalvaDor.HTextBox tbCurrentFinish;
        private TalvaDor.HTextBox tbCurrentStart;
        /// <summary>
        /// Both duration editors are initialized with the current file and populated through
        /// SetDurationValue. Their amount and unit feed the duration strings stored in the model.
        /// </summary>
        private TalvaDor.HDurationUpAndDown actualDuration;
        private TalvaDor.HDurationUpAndDown remainingDuration;
        /// <summary>
        /// Initialized with the current language. Its amount is filled by SetPercentCompleteValue
        /// and sent to the model as a percent string.
        /// </summary>
        private TalvaDor.HCompleteUpAndDown percentComplete;
        private TalvaDor.HTextBox tbName;
    }
}
