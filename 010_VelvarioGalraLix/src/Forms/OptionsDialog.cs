/*
 * Shows and edits the program's settings and, when a plan is open, the plan's own options in one
 * tabbed dialog. The constructor fills every tab from the settings file, global application state
 * and the plan, in a fixed order where some steps need others first. Nothing is written back until
 * OK, except the date format, which is applied as soon as its combo box changes. OK writes the
 * program settings first, then the plan's currency, project info, calendar, time units, risk and
 * password options, but only while the plan is not protected, and recalculates the plan.
 * Protect-editing changes made from inside the dialog switch the plan tabs on or off straight
 * away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using ValdeTra.Mpp;
using System.Collections.Generic;
using System.Globalization;

using System.Linq;

using Velvario.GalraLix.Controls.GridPanel;
using ValdeTra.Support.Collections;
using EltaVo;
using Velvario.GalraLix.src.UPS;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Forms
{
    /// <summary>
    /// Summary description for OptionsDialog.
    /// </summary>
    public partial class OptionsDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// The tab the dialog opens on.
        /// </summary>
        public enum Tab
        {
            /// <summary>
            /// The order of these values matches the pages array in the constructor, because the
            /// value is used as an index into it.
            /// </summary>
            GENERAL_SETTINGS,
            PROJECT_INFO,
            SCHEDULE,
            ADVANCED,
            RISK_MANAGEMENT,
            USAGE_DATA,
            PROTECT,
        }

        /// <summary>
        /// The plan the options are shown for; null when no plan is open.
        /// </summary>
        private readonly MPPFile MFile;
        /// <summary>
        /// The program's settings object, read when the tabs are filled and written back and saved
        /// by the OK button.
        /// </summary>
        private readonly Utils.Recent SettingsFile;

        /// <summary>
        /// Time-unit labels for each unit, ordered from shortest to longest form. A combo box's
        /// selected position is stored as the plan's TimeUnits_ value. A list can shrink to two
        /// entries when a translation key is missing.
        /// </summary>
        private string[] m_TimeUnitsMinutes;
        private string[] m_TimeUnitsHours;
        private string[] m_TimeUnitsDays;
        private string[] m_TimeUnitsWeeks;
        private string[] m_TimeUnitsMonths;
        private string[] m_TimeUnitsYears;

        /// <summary>
        /// Localized day names, filled before the schedule tab is built. They are added Sunday
        /// first, so a combo box index equals the plan's WeekStartDay.
        /// </summary>
        private string m_Sunday;
        private string m_Monday;
        private string m_Tuesday;
        private string m_Wednesday;
        private string m_Thursday;
        private string m_Friday;
        private string m_Saturday;

        /// <summary>
        /// Localized names of the predefined calendars. The calendar combo box handler compares the
        /// selected name with these to choose a description.
        /// </summary>
        private string m_StandardCalendar;
        private string m_NightShiftCalendar;
        private string m_24HoursCalendar;

        /// <summary>
        /// Maps a currency name to its symbol. Choosing a currency puts the mapped symbol into the
        /// symbol box.
        /// </summary>
        private Dictionary<string, string> m_CurrencyNames;

        /// <summary>
        /// The outline code fields a plan's risk levels can be kept in: Outline Code1 to 10.
        /// </summary>
        private readonly int[] outlineColumns = { 416, 418, 420, 422, 424, 426, 428, 430, 432, 434 };

        /// <summary>
        /// While this is false, the usage data page is taken off its parent when the tab is filled.
        /// </summary>
        private readonly bool hasUsageDataTab = true;
        /// <summary>
        /// The calendar-view setting as it was when the dialog opened. It is set together with its
        /// check box.
        /// </summary>
        private bool _initialShowMSCalendarValue;

        /// <summary>
        /// The tab argument chooses the page to show first. A null mFile means no plan is open, and
        /// every tab then falls back to defaults.
        /// </summary>
        public OptionsDialog(MPPFile mFile, Utils.Recent settingsFile, Tab tab)
        {
            // Tracks the opening when the form loads, not at construction, so a dialog built but
            // never shown is not counted.
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            MFile = mFile;
            SettingsFile = settingsFile;
            InitializeComponent();

            // Event handlers are wired here before the general tab fills the date format list.
            SetFormComponentsFeatures();
            SetGeneralSettingsTabComponents();
            SetProjectInfoTabComponents();
            // The day names must exist before the schedule tab adds them to the week-start combo
            // box.
            InitializeWeekDaysValues();
            SetScheduleTabComponents();
            // Builds the label lists and then selects the plan's stored index in each one.
            InitializeTimeUnitsComboBoxes();
            SetAdvancedTabComponents();
            SetRiskManagementTabComponents();
            SetUsageDataTabComponents();
            SetProtectTabComponents();
            // Passes true when there is no plan or the plan has no editing restriction. It runs
            // after all tabs are filled, so the warning label reflects the tab selected at that
            // moment.
            SetFieldsAccessForProtectedProject(MFile == null || !MFile.RestrictionManager.AreAnyRestriction);

            TabPage[] pages = { tabPageGeneralSettings, tabPageProject, tabPageSchedule, tabPageAdvanced, tabPageRiskMng, tabPageUsageData, tabPageProtect };
            // A tab taken off the dialog (risk management, usage data) leaves the first tab shown.
            if (tabControl.TabPages.Contains(pages[(int)tab]))
            {
                tabControl.SelectedTab = pages[(int)tab];
            }
        }

        /// <summary>
        /// The project calendar's working days (1 is Sunday) and the plan's working hours, day
        /// start and finish and first day of the week.
        /// </summary>
        private void SetScheduleTabComponents()
        {
            // Index 0 is Sunday, so the box for calendar day d is days[d - 1].
            TalvaDor.HCheckBox[] days = { cbSun, cbMon, cbTue, cbWed, cbThu, cbFri, cbSat };
            MPXCalendar calendar = MFile?.GetProjectCalendar();
            for (int day = 1; day <= 7; day++)
            {
                // Without a calendar, day 1 (Sunday) and day 7 (Saturday) start unchecked and
                // Monday to Friday start checked.
                days[day - 1].Checked = calendar != null ? calendar.isWorkingDay(day) : day != 1 && day != 7;
            }

            comboBoxWeekStartsOn.Items.AddRange(new object[] { m_Sunday, m_Monday, m_Tuesday, m_Wednesday, m_Thursday, m_Friday, m_Saturday });
            if (MFile != null)
            {
                // WeekStartDay is used directly as the index; 0 selects Sunday.
                comboBoxWeekStartsOn.SelectedIndex = MFile.ProjectHeader.WeekStartDay;
                // Stored in minutes and shown in hours, so 480 minutes shows as 8 and 450 as 7.5.
                upAndDownHoursPerDay.Amount = MFile.ProjectHeader.MinutesPerDay / 60f;
                upAndDownHoursPerWeek.Amount = MFile.ProjectHeader.MinutesPerWeek / 60f;
                upAndDownDaysPerMonth.Amount = MFile.ProjectHeader.DaysPerMonth;
                // A time span such as 8:00 is added to today's date only so it can be shown as a
                // short time string in the current culture.
                textBoxDefaultStart.Text = DateTime.Today.Add(MFile.ProjectHeader.DefaultStartTime).ToShortTimeString();
                textBoxDefaultEnd.Text = DateTime.Today.Add(MFile.ProjectHeader.DefaultFinishTime).ToShortTimeString();
            }
            else
            {
                // With no plan, the week starts on Sunday.
                comboBoxWeekStartsOn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the plan's display flags into the advanced tab's check boxes. With no plan they
        /// keep the values set when the form was built.
        /// </summary>
        private void SetAdvancedTabComponents()
        {
            if (MFile != null)
            {
                checkBoxAddSpace.Checked = MFile.Options.Edit.TimeUnits_AddSpaceBeforeLabel;
                checkBoxShowProjectSummary.Checked = MFile.ProjectHeader.ShowProjectSummaryTask;
                checkBoxShowOutlineSymbol.Checked = MFile.ProjectHeader.ShowOutlineSymbol;
                checkBoxShowSummaryTasks.Checked = MFile.ProjectHeader.ShowSummaryTasks;
            }
        }

        /// <summary>
        /// Turns the tabs that change the plan on or off; off while the plan's editing is
        /// protected, with the warning shown over them.
        /// </summary>
        private void SetFieldsAccessForProtectedProject(bool enabled)
        {
            // The general, usage data and protect tabs stay enabled, so program settings and
            // protection can still be changed.
            tabPageProject.Enabled = enabled;
            tabPageSchedule.Enabled = enabled;
            tabPageAdvanced.Enabled = enabled;
            tabPageRiskMng.Enabled = enabled;
            // Only the tab shown right now decides the warning; other tabs are handled by
            // TabControl_Selecting when they are chosen.
            protectWarningLabel.Visible = !tabControl.SelectedTab.Enabled;
        }

        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Shows the warning for a disabled page before that page becomes the selected one.
            protectWarningLabel.Visible = e.TabPage != null && !e.TabPage.Enabled;
        }

        private void checkBoxAutosave_CheckedChanged(object sender, EventArgs e)
        {
            // An unchecked box means autosave is off; buttonOK_Click then stores 0 instead of the
            // amount.
            upDownAutosave.Enabled = checkBoxAutosave.Checked;
        }

        private void checkBoxAutosaveAndClose_CheckedChanged(object sender, EventArgs e)
        {
            upDownAutosaveAndClose.Enabled = checkBoxAutosaveAndClose.Checked;
        }

        private void checkBoxLocalLogs_CheckedChanged(object sender, EventArgs e)
        {
            // The file label, path box and browse button follow the check box together.
            labelLocalLogsFile.Enabled = checkBoxLocalLogs.Checked;
            tbLocalLogsFilePath.Enabled = checkBoxLocalLogs.Checked;
            buttonBrowseLocalLogsFile.Enabled = checkBoxLocalLogs.Checked;
        }

        private void buttonBrowseLocalLogsFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = tbLocalLogsFilePath.Text;
                dialog.Filter = "Log files (*.log)|*.log|All files (*.*)|*.*";
                // The overwrite prompt is off because the chosen file is only a place to write
                // logs and may already exist.
                dialog.OverwritePrompt = false;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Cancelling the save dialog keeps the path that was typed.
                    tbLocalLogsFilePath.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Opens the privacy policy page through the program's helper.
        /// </summary>
        private void lblPrivacyPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PCUtils.OpenUrl("https://www.vendor-site.example/privacy/");
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens the options help link built for this dialog.
            System.Diagnostics.Process.Start(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(Velvario.HReports.EXTERNAL_FUNKS_TYPE.kOptions_Help));
        }

        /// <summary>
        /// The chosen date format becomes the program's and the plan's default.
        /// </summary>
        private void SaveDateFormatOptions()
        {
            // With nothing selected there is no format to store, so every copy keeps its old
            // value.
            if (comboBoxDateFormat.SelectedIndex < 0)
            {
                return;
            }
            // OrderList maps the combo box position to the stored format number. That number is
            // then written to the program, the open plan and the settings file.
            int format = (int)Global.app.OptionsViewDate.OrderList.GetByIndex(comboBoxDateFormat.SelectedIndex);
            Global.app.OptionsViewDate.Default = format;
            if (MFile != null)
            {
                MFile.OptionsViewDate.Default = format;
            }
            SettingsFile.DateFormat = format;
        }

        /// <summary>
        /// Writes back what the tabs show: the program's settings, then the plan's options when a
        /// plan is open and its editing is not protected.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Runs again here even though a selection change already applied it.
            SaveDateFormatOptions();
            // Autosave values exist only in this mode; elsewhere the stored intervals are left as
            // they were.
            if (Global.HPPMode)
            {
                // Zero stands for off, so an unchecked box stores 0 whatever amount the control
                // shows.
                SettingsFile.AutosaveInterval = checkBoxAutosave.Checked ? (int)upDownAutosave.Amount : 0;
                SettingsFile.AutosaveAndCloseInterval = checkBoxAutosaveAndClose.Checked ? (int)upDownAutosaveAndClose.Amount : 0;
            }
            SettingsFile.ShowErix = checkBoxShowErix.Checked;
            SettingsFile.HideOverallocationAlerts = checkBoxHideOverallocation.Checked;
            SettingsFile.HideScheduleDuringTimeOffHoliday = checkBoxHideScheduleTimeOffHoliday.Checked;
            Global.Settings.ShowMSCalendarView = checkBoxShowMSCalendarView.Checked;
            // The global-settings flag is kept only when the user could actually change it, that
            // is, when it is shown and enabled.
            if (checkBoxGlobalSettings.Visible && checkBoxGlobalSettings.Enabled)
            {
                SettingsFile.UseGlobalSettings = checkBoxGlobalSettings.Checked;
            }
            Global.app.AppSettings.TrackCrashes = cbErrorReports.Checked;
            Global.app.AppSettings.TrackEvents = cbAnalyticsData.Checked;
            Global.app.AppSettings.EnableLocalLogs = checkBoxLocalLogs.Checked;
            Global.app.AppSettings.LocalLogsFilePath = tbLocalLogsFilePath.Text;
            // Writes the program settings out before any change is made to the plan.
            SettingsFile.SaveOptions();

            // The project tab is disabled while the plan is protected, so this also skips every
            // plan change in that case.
            if (MFile != null && tabPageProject.Enabled)
            {
                SaveProjectOptions();
                // The plan is scheduled again on its start and working days.
                MFile.CalculateProject();
                // Marks the open plan as changed.
                Global.app.changesWereMade = true;
            }
            // Redraws the active view, if one exists, so new formats and display flags show up.
            Global.app.activeView?.RefreshScreen(true, true);

            // Setting the result before closing lets the caller see OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void SaveProjectOptions()
        {
            // The currency first, as it brings its own symbol; the one typed replaces it.
            if (comboBoxCurrency.SelectedItem != null)
            {
                // setCurrencyName may bring its own symbol, so the symbol box is written after it
                // and its text is what stays.
                MFile.CurrencySettings.setCurrencyName((string)comboBoxCurrency.SelectedItem);
            }
            MFile.CurrencySettings.CurrencySymbol = textBoxSymbol.Text;
            MFile.CurrencySettings.CurrencyDigits = (int)upAndDownDecimalDigits.Amount;
            // The placement index follows the list order built by SetCurrencyPlacement, 0 to 3.
            MFile.CurrencySettings.SymbolPosition = comboBoxPlacement.SelectedIndex;

            // The task with unique ID 0 carries the project name and comments; the name is also
            // copied into ProjectTab.
            Task summaryTask = MFile.getTaskByUniqueID(0);
            summaryTask.Name = MFile.ProjectHeader.ProjectTab = textBoxProjectName.Text;
            // The comments are stored as RTF, the same form they were loaded from.
            summaryTask.Notes = richTextBoxComments.Rtf;
            MFile.ProjectHeader.Company = textBoxCompany.Text;
            MFile.ProjectHeader.Manager = textBoxManager.Text;
            MFile.ProjectHeader.Calendar = comboBoxCalendar.Text;
            MFile.ProjectHeader.StartDate = datePickerProjectStartDate.DateTime;

            TalvaDor.HCheckBox[] days = { cbSun, cbMon, cbTue, cbWed, cbThu, cbFri, cbSat };
            // Only days whose state differs are changed. For example, checking Saturday on a
            // Monday-to-Friday calendar calls SetWorkingDay(7, true, true) once and leaves the
            // other six days alone.
            MPXCalendar calendar = MFile.GetProjectCalendar();
            for (int day = 1; day <= 7; day++)
            {
                if (calendar.isWorkingDay(day) != days[day - 1].Checked)
                {
                    calendar.SetWorkingDay(day, days[day - 1].Checked, true);
                }
            }
            MFile.ProjectHeader.WeekStartDay = comboBoxWeekStartsOn.SelectedIndex;
            // Hours are turned back to whole minutes, so 7.5 becomes 450. The cast drops any
            // fraction of a minute.
            MFile.ProjectHeader.MinutesPerDay = (int)(upAndDownHoursPerDay.Amount * 60);
            MFile.ProjectHeader.MinutesPerWeek = (int)(upAndDownHoursPerWeek.Amount * 60);
            MFile.ProjectHeader.DaysPerMonth = (int)upAndDownDaysPerMonth.Amount;
            // A time that can't be read keeps the one the plan had.
            if (DateTime.TryParse(textBoxDefaultStart.Text, out DateTime start))
            {
                // Only the time-of-day part is kept; the date the parser adds is discarded.
                MFile.ProjectHeader.DefaultStartTime = start.TimeOfDay;
            }
            if (DateTime.TryParse(textBoxDefaultEnd.Text, out DateTime finish))
            {
                MFile.ProjectHeader.DefaultFinishTime = finish.TimeOfDay;
            }

            // Each value is the selected position in a label list that may hold only two entries.
            MFile.Options.Edit.TimeUnits_Minutes = comboBoxMinutes.SelectedIndex;
            MFile.Options.Edit.TimeUnits_Hours = comboBoxHours.SelectedIndex;
            MFile.Options.Edit.TimeUnits_Days = comboBoxDays.SelectedIndex;
            MFile.Options.Edit.TimeUnits_Weeks = comboBoxWeeks.SelectedIndex;
            MFile.Options.Edit.TimeUnits_Months = comboBoxMonths.SelectedIndex;
            MFile.Options.Edit.TimeUnits_Years = comboBoxYears.SelectedIndex;
            MFile.Options.Edit.TimeUnits_AddSpaceBeforeLabel = checkBoxAddSpace.Checked;
            MFile.ProjectHeader.ShowProjectSummaryTask = checkBoxShowProjectSummary.Checked;
            MFile.ProjectHeader.ShowOutlineSymbol = checkBoxShowOutlineSymbol.Checked;
            MFile.ProjectHeader.ShowSummaryTasks = checkBoxShowSummaryTasks.Checked;

            // The risk settings change only while the tab is there and the user may use it.
            if (tabControl.TabPages.Contains(tabPageRiskMng) && checkBoxRiskMng.Enabled)
            {
                MFile.RiskManagement.Enabled = checkBoxRiskMng.Checked;
                if (comboBoxOutlineFields.SelectedIndex >= 0)
                {
                    // The selected position maps back to a field number through outlineColumns.
                    // With no selection, the stored field stays unchanged.
                    MFile.RiskManagement.RiskFieldId = outlineColumns[comboBoxOutlineFields.SelectedIndex];
                }
            }

            // The password box text is stored as is; an empty box stores an empty string.
            MFile.PasswordProtection = passwordTextBox.Text;
        }

        /// <summary>
        /// Fills the risk tab only in HPP mode and when the application has a plan. Dashboard files
        /// lose the tab completely, and the constructor then cannot select it.
        /// </summary>
        private void SetRiskManagementTabComponents()
        {
            if (!Global.HPPMode) return;
            if (Global.app.mFile == null) return;
            if (Global.app.mFile.IsDashboardFile)
            {
                tabControl.TabPages.Remove(this.tabPageRiskMng);
                return;

            }
            // The handler is attached before Checked is set, so loading the plan's value already
            // updates the enabled state of the combo box and grid.
            checkBoxRiskMng.CheckedChanged += CheckBoxRiskMng_CheckedChanged;
            checkBoxRiskMng.Checked = this.MFile.RiskManagement.Enabled;
            comboBoxOutlineFields.Enabled = checkBoxRiskMng.Checked;
            gridPanelRiskLevels.Enabled = checkBoxRiskMng.Checked;
            gridPanelRiskLevels.Initialize(true);
            gridPanelRiskLevels.Click += GridPanelRiskLevels_Click;
            comboBoxOutlineFields.Items.Clear();

            // Risk management is usable in one of three cases: an enterprise build, a logged-in
            // user with a valid team subscription, or a logged-out user with a valid
            // complete-editor license.
            bool userCanUseRiskManagement = Global.Enterprise || (Global.UPSEngine.IsLoggedIn() && Global.UPSEngine.IsTeamSubscriptionValid()) || (!UPSHelper.Instance.IsLoggedIn() && Global.IsLicenseCompleteEditorPurchaseValid());
            checkBoxRiskMng.Enabled = userCanUseRiskManagement;
            this.labelRiskField.Enabled = userCanUseRiskManagement;
            // Repeats the enabled state, now also requiring the user to be allowed to use risk
            // management.
            comboBoxOutlineFields.Enabled = checkBoxRiskMng.Checked && userCanUseRiskManagement;
            gridPanelRiskLevels.Enabled = checkBoxRiskMng.Checked && userCanUseRiskManagement;

            foreach (int colId in this.outlineColumns)
            {
                // First throws if the plan has no column with this ID, so every entry of
                // outlineColumns needs a matching task column.
                ColumnTitle column = this.MFile.ColumnsTaskTitle.First(c => c.ID == colId);
                // A renamed field shows its custom name with the original in brackets, for example
                // "Risk ( Outline Code7 )". Either way, items keep the same order as
                // outlineColumns.
                comboBoxOutlineFields.Items.Add((column.HasCustom ? column.CustomName + " ( " + column.Name + " )" : column.ToString()));
            }

            if (this.MFile.RiskManagement.Enabled)
            {
                // FindIndex gives -1 when the stored field is not in outlineColumns, which leaves
                // nothing selected.
                comboBoxOutlineFields.SelectedIndex = Array.FindIndex(this.outlineColumns, id => id == this.MFile.RiskManagement.RiskFieldId);
            }
            else
            {
                // When risk management is off, the field with ID 428 in outlineColumns is offered
                // as the default.
                comboBoxOutlineFields.SelectedIndex = Array.FindIndex(this.outlineColumns, id => id == 428);
            }
        }

        private void SetUsageDataTabComponents()
        {
            // The application name is put into the translated text through a format placeholder.
            lblHelpUsImprove.Text = String.Format(Global.lang.ValueForKey("kTracking_HelpUsImprove"), Global.app.ApplicationName);
            cbErrorReports.Text = Global.lang.ValueForKey("kTracking_ErrorReports");
            cbAnalyticsData.Text = Global.lang.ValueForKey("kTracking_AnalyticsData");
            lblErrorReportsDetails.Text = Global.lang.ValueForKey("kTracking_ErrorReportsDetails_NoAnon");
            lblAnalyticsDataDetails.Text = Global.lang.ValueForKey("kTracking_AnalyticsDataDetails_NoAnon");

            // Both check boxes come from the application settings and are written back on OK.
            cbErrorReports.Checked = Global.app.AppSettings.TrackCrashes;
            cbAnalyticsData.Checked = Global.app.AppSettings.TrackEvents;

            if (!hasUsageDataTab)
            {
                // Checks first because the page may already be gone.
                if (tabPageUsageData.Parent.Controls.Contains(tabPageUsageData))
                {
                    tabPageUsageData.Parent.Controls.Remove(tabPageUsageData);
                }
            }

            // The local-log controls are enabled to match the stored flag, like
            // checkBoxLocalLogs_CheckedChanged does later.
            checkBoxLocalLogs.Checked = Global.app.AppSettings.EnableLocalLogs;
            labelLocalLogsFile.Enabled = checkBoxLocalLogs.Checked;
            tbLocalLogsFilePath.Enabled = checkBoxLocalLogs.Checked;
            buttonBrowseLocalLogsFile.Enabled = checkBoxLocalLogs.Checked;
            tbLocalLogsFilePath.Text = Global.app.AppSettings.LocalLogsFilePath;
        }


        private void SetProtectTabComponents()
        {
            // Shows the plan's current password, or an empty box with no plan.
            passwordTextBox.Text = (MFile != null ? MFile.PasswordProtection : string.Empty);
            if (MFile != null && MFile.RestrictionManager.AreAnyRestriction)
            {
                // The button text depends on whether the plan already has restrictions, so the
                // same button offers to protect or to unprotect.
                protectEditingButton.Text = Global.lang.ValueForKey("kProtectEditing_UnprotectEditing");
            }
            else
            {
                protectEditingButton.Text = Global.lang.ValueForKey("kProtectEditing_ProtectEditing");
            }
            // Places the description 10 pixels right of the button, whose width depends on the
            // translated text.
            protectPlanDescriptionLabel.Location = new Point(protectEditingButton.Right + 10, protectEditingButton.Location.Y);

            allowEditFieldsButton.Click += AllowEditFieldsButton_Click;
            protectEditingButton.Click += ProtectEditingButton_Click;

            // With no plan there is nothing to protect, so both buttons are disabled; their
            // handlers read MFile directly.
            if (MFile == null)
            {
                allowEditFieldsButton.Enabled = false;
                protectEditingButton.Enabled = false;
            }
        }

        private void ProtectEditingButton_Click(object sender, EventArgs e)
        {
            // Restriction state is read before and after the application's protect dialog, because
            // the dialog does not report what changed.
            bool before = MFile.RestrictionManager.AreAnyRestriction;
            Global.app.ShowProtectEditingDialog(true);
            bool after = MFile.RestrictionManager.AreAnyRestriction;
            if (before != after)
            {
                // Only a real change updates the tabs and text. For example, adding protection
                // gives after = true, which disables the plan tabs and offers to unprotect.
                SetFieldsAccessForProtectedProject(!after);
                protectEditingButton.Text = after ? Global.lang.ValueForKey("kProtectEditing_UnprotectEditing") : Global.lang.ValueForKey("kProtectEditing_ProtectEditing");
            }
        }

        private void AllowEditFieldsButton_Click(object sender, EventArgs e)
        {
            // Opens the application's dialog for fields that stay editable under protection.
            Global.app.ShowAllowEditFieldsDialog(true);
        }


        private void InitializeTimeUnitsComboBoxes()
        {
            // The label lists must exist before they are added to the combo boxes.
            InitializeTimeUnits();

            this.comboBoxMinutes.Items.AddRange(this.m_TimeUnitsMinutes);

            // Without a plan, minutes default to index 1. Math.Min keeps a stored index inside a
            // list that may have shrunk, so a stored 2 with a two-item list selects index 1.
            this.comboBoxMinutes.SelectedIndex = Math.Min(MFile != null ? MFile.Options.Edit.TimeUnits_Minutes : 1, this.comboBoxMinutes.Items.Count - 1);

            this.comboBoxHours.Items.AddRange(this.m_TimeUnitsHours);

            this.comboBoxHours.SelectedIndex = Math.Min(MFile != null ? MFile.Options.Edit.TimeUnits_Hours : 1, this.comboBoxHours.Items.Count - 1);

            this.comboBoxDays.Items.AddRange(this.m_TimeUnitsDays);

            // Days default to index 2 rather than 1, which becomes 1 when the days list has only
            // two entries.
            this.comboBoxDays.SelectedIndex = Math.Min(MFile != null ? MFile.Options.Edit.TimeUnits_Days : 2, this.comboBoxDays.Items.Count - 1);

            this.comboBoxWeeks.Items.AddRange(this.m_TimeUnitsWeeks);

            this.comboBoxWeeks.SelectedIndex = Math.Min(MFile != null ? MFile.Options.Edit.TimeUnits_Weeks : 1, this.comboBoxWeeks.Items.Count - 1);

            this.comboBoxMonths.Items.AddRange(this.m_TimeUnitsMonths);

            this.comboBoxMonths.SelectedIndex = Math.Min(MFile != null ? MFile.Options.Edit.TimeUnits_Months : 1, this.comboBoxMonths.Items.Count - 1);

            this.comboBoxYears.Items.AddRange(this.m_TimeUnitsYears);

            this.comboBoxYears.SelectedIndex = Math.Min(MFile != null ? MFile.Options.Edit.TimeUnits_Years : 1, this.comboBoxYears.Items.Count - 1);

        }


        /// <summary>
        /// Starts from built-in labels and replaces each one with its translation when the key
        /// exists.
        /// </summary>
        private void InitializeTimeUnits()
        {
            this.m_TimeUnitsMinutes = new string[3] { "m", "min", "minute" };
            this.m_TimeUnitsHours = new string[3] { "h", "hr", "hour" };
            this.m_TimeUnitsDays = new string[3] { "d", "dy", "day" };
            this.m_TimeUnitsWeeks = new string[3] { "w", "wk", "week" };
            this.m_TimeUnitsMonths = new string[3] { "mo", "mon", "month" };
            this.m_TimeUnitsYears = new string[3] { "y", "yr", "year" };

            // Walks from index 2 down to 0. A missing key at a given index cuts that unit's list
            // to its first two entries. For example, with no kDate_2_Min the minutes list becomes
            // { "m", "min" }, and indexes 1 and 0 can still be translated.
            for (int i = 2; i >= 0; i--)
            {

                if (Global.lang.FENVEVEXDictionary.ContainsKey("kDate_" + i.ToString() + "_Min"))
                {
                    this.m_TimeUnitsMinutes[i] = Global.lang.FENVEVEXDictionary["kDate_" + i.ToString() + "_Min"].ToString();
                }
                else
                {
                    this.m_TimeUnitsMinutes = new string[2] { this.m_TimeUnitsMinutes[0], this.m_TimeUnitsMinutes[1] };
                }

                if (Global.lang.FENVEVEXDictionary.ContainsKey("kDate_" + i.ToString() + "_Hr"))
                {
                    this.m_TimeUnitsHours[i] = Global.lang.FENVEVEXDictionary["kDate_" + i.ToString() + "_Hr"].ToString();
                }
                else
                {
                    this.m_TimeUnitsHours = new string[2] { this.m_TimeUnitsHours[0], this.m_TimeUnitsHours[1] };
                }

                if (Global.lang.FENVEVEXDictionary.ContainsKey("kDate_" + i.ToString() + "_Day"))
                {
                    this.m_TimeUnitsDays[i] = Global.lang.FENVEVEXDictionary["kDate_" + i.ToString() + "_Day"].ToString();
                }
                else
                {
                    this.m_TimeUnitsDays = new string[2] { this.m_TimeUnitsDays[0], this.m_TimeUnitsDays[1] };
                }

                if (Global.lang.FENVEVEXDictionary.ContainsKey("kDate_" + i.ToString() + "_Wk"))
                {
                    this.m_TimeUnitsWeeks[i] = Global.lang.FENVEVEXDictionary["kDate_" + i.ToString() + "_Wk"].ToString();
                }
                else
                {
                    this.m_TimeUnitsWeeks = new string[2] { this.m_TimeUnitsWeeks[0], this.m_TimeUnitsWeeks[1] };
                }

                if (Global.lang.FENVEVEXDictionary.ContainsKey("kDate_" + i.ToString() + "_Mon"))
                {
                    this.m_TimeUnitsMonths[i] = Global.lang.FENVEVEXDictionary["kDate_" + i.ToString() + "_Mon"].ToString();
                }
                else
                {
                    this.m_TimeUnitsMonths = new string[2] { this.m_TimeUnitsMonths[0], this.m_TimeUnitsMonths[1] };
                }

                if (Global.lang.FENVEVEXDictionary.ContainsKey("kDate_" + i.ToString() + "_Yr"))
                {
                    this.m_TimeUnitsYears[i] = Global.lang.FENVEVEXDictionary["kDate_" + i.ToString() + "_Yr"].ToString();
                }
                else
                {
                    this.m_TimeUnitsYears = new string[2] { this.m_TimeUnitsYears[0], this.m_TimeUnitsYears[1] };
                }

            }

        }

        /// <summary>
        /// The indexer is used without a key check, so each of these seven keys must exist in the
        /// translation.
        /// </summary>
        private void InitializeWeekDaysValues()
        {
            this.m_Sunday = Global.lang.FENVEVEXDictionary["kDay_Sunday"].ToString();
            this.m_Monday = Global.lang.FENVEVEXDictionary["kDay_Monday"].ToString();
            this.m_Tuesday = Global.lang.FENVEVEXDictionary["kDay_Tuesday"].ToString();
            this.m_Wednesday = Global.lang.FENVEVEXDictionary["kDay_Wednesday"].ToString();
            this.m_Thursday = Global.lang.FENVEVEXDictionary["kDay_Thursday"].ToString();
            this.m_Friday = Global.lang.FENVEVEXDictionary["kDay_Friday"].ToString();
            this.m_Saturday = Global.lang.FENVEVEXDictionary["kDay_Saturday"].ToString();
        }

        private void SetProjectInfoTabComponents()
        {
            this.SetDatePickerProperties();

            if (MFile != null)
            {
                // Copies the summary task's name into ProjectTab first, so the project name box
                // shows that name.
                Task summaryTask = MFile.getTaskByUniqueID(0);

                MFile.ProjectHeader.ProjectTab = summaryTask.Name;
            }


            // The working-time button opens a separate calendar editor; see
            // buttonChangeWorkingTime_Click.
            buttonChangeWorkingTime.Click += this.buttonChangeWorkingTime_Click;

            textBoxCompany.Text = (MFile != null ? MFile.ProjectHeader.Company : "");
            this.textBoxManager.Text = MFile != null ? MFile.ProjectHeader.Manager : "";
            this.textBoxProjectName.Text = MFile != null ? MFile.ProjectHeader.ProjectTab : "";
            this.richTextBoxComments.Rtf = MFile != null ? MFile.getTaskByUniqueID(0).Notes : "";

            // Offers the plan's base calendars. With no plan the list stays empty.
            if ( MFile != null)
                comboBoxCalendar.Items.AddRange(this.MFile.BaseCalendars.ToArray());

            // Read before the handler is wired, because the handler compares against these names.
            this.m_StandardCalendar = Global.lang.FENVEVEXDictionary["kcalendar_standard"].ToString();
            this.m_NightShiftCalendar = Global.lang.FENVEVEXDictionary["kcalendar_nightsft"].ToString();
            this.m_24HoursCalendar = Global.lang.FENVEVEXDictionary["kcalendar_24hrs"].ToString();

            // Wired before Text is set, so a stored calendar that matches an item can already fill
            // in the description.
            comboBoxCalendar.SelectedIndexChanged += comboBoxCalendar_SelectedIndexChanged;

            comboBoxCalendar.Text = MFile != null ? MFile.ProjectHeader.Calendar : "";
        }

        private void comboBoxCalendar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the item's text with the three predefined names. Any other calendar,
            // including user-made ones, gets an empty description.
            if (comboBoxCalendar.Items[this.comboBoxCalendar.SelectedIndex].ToString() == this.m_StandardCalendar)
            {
                this.labelCalendarDetails.Text = Global.lang.FENVEVEXDictionary["kPredefinedCalendars_Description_Standard"].ToString();
            }
            else if (comboBoxCalendar.Items[this.comboBoxCalendar.SelectedIndex].ToString() == this.m_24HoursCalendar)
            {
                this.labelCalendarDetails.Text = Global.lang.FENVEVEXDictionary["kPredefinedCalendars_Description_24Hours"].ToString();
            }
            else if (comboBoxCalendar.Items[this.comboBoxCalendar.SelectedIndex].ToString() == this.m_NightShiftCalendar)
            {
                this.labelCalendarDetails.Text = Global.lang.FENVEVEXDictionary["kPredefinedCalendars_Description_NightShift"].ToString();
            }
            else
            {
                this.labelCalendarDetails.Text = "";
            }
        }

        private void SetGeneralSettingsTabComponents()
        {
            // Fills the language list first, then the date formats for the application's plan,
            // then currency and autosave.
            this.SetLanguages();
            EltaVo.ControlUtils.Fill(Global.app.mFile, Global.app.OptionsViewDate, this.comboBoxDateFormat, Global.app.OptionsViewDate.Default, false);
            this.SetCurrencyValues();
            this.SetAutosave();
            this.SetAutosaveAndClose();
            checkBoxShowErix.Checked = this.SettingsFile.ShowErix;
            checkBoxHideOverallocation.Checked = this.SettingsFile.HideOverallocationAlerts;
            checkBoxHideScheduleTimeOffHoliday.Checked = this.SettingsFile.HideScheduleDuringTimeOffHoliday;
            // One assignment sets both the box and the remembered opening value.
            checkBoxShowMSCalendarView.Checked = this._initialShowMSCalendarValue = Global.Settings.ShowMSCalendarView;

            if (Global.Enterprise)
            {
                // Enterprise builds never show the global-settings box, so buttonOK_Click skips
                // it.
                checkBoxGlobalSettings.Visible = false;
            }
            else
            {
                // Only business teams can turn on global settings, and for other teams the box
                // shows unchecked even when the saved flag is true.
                checkBoxGlobalSettings.Checked = UPSHelper.Instance.IsTeamTypeBusiness() && this.SettingsFile.UseGlobalSettings;
                checkBoxGlobalSettings.Enabled = UPSHelper.Instance.IsTeamTypeBusiness();
            }

        }

        private void SetAutosave()
        {
            if (Global.HPPMode)
            {
                // An interval of 0 means autosave is off. The amount is loaded only when it is on,
                // so the control keeps its designer value otherwise.
                this.checkBoxAutosave.Checked = (this.SettingsFile.AutosaveInterval != 0);
                this.upDownAutosave.Enabled = (this.SettingsFile.AutosaveInterval != 0);
                if (this.upDownAutosave.Enabled)
                {
                    this.upDownAutosave.Amount = this.SettingsFile.AutosaveInterval;
                }
            }
        }

        private void SetAutosaveAndClose()
        {
            if (Global.HPPMode)
            {
                // Uses the same zero-means-off rule as SetAutosave for the close interval.
                this.checkBoxAutosaveAndClose.Checked = (this.SettingsFile.AutosaveAndCloseInterval != 0);
                this.upDownAutosaveAndClose.Enabled = (this.SettingsFile.AutosaveAndCloseInterval != 0);
                if (this.upDownAutosaveAndClose.Enabled)
                {
                    this.upDownAutosaveAndClose.Amount = this.SettingsFile.AutosaveAndCloseInterval;
                }
            }
        }

        private void SetCurrencyValues()
        {
            this.m_CurrencyNames = CurrencySettings.GetCurrenciesDictionary();

            // With no plan, the defaults are the "$" symbol, 2 decimal digits, placement 0 and the
            // currency name "USD".
            this.textBoxSymbol.Text = MFile != null ? MFile.CurrencySettings.CurrencySymbol : "$";

            this.upAndDownDecimalDigits.Amount = MFile != null ? MFile.CurrencySettings.CurrencyDigits : 2;

            // The placement list must be rebuilt with the symbol before an index can be selected
            // in it.
            this.SetCurrencyPlacement(this.textBoxSymbol.Text);

            this.comboBoxPlacement.SelectedIndex = MFile != null ? MFile.CurrencySettings.SymbolPosition : 0;

            this.comboBoxCurrency.Items.AddRange(CurrencySettings.CURRENCIES);

            // The handler is detached while the stored currency is selected, so the plan's own
            // symbol is not replaced by the dictionary's symbol.
            this.comboBoxCurrency.SelectedIndexChanged -= this.comboBoxCurrency_SelectedIndexChanged;

            this.comboBoxCurrency.SelectedItem = MFile != null ? MFile.CurrencySettings.getCurrencyName() : "USD";

            this.comboBoxCurrency.SelectedIndexChanged += this.comboBoxCurrency_SelectedIndexChanged;

        }

        /// <summary>
        /// Builds the four samples in the order SymbolPosition uses: symbol before or after,
        /// without and with a space. "$" gives "$1", "1$", "$ 1" and "1 $".
        /// </summary>
        private void SetCurrencyPlacement(string symbol)
        {
            this.comboBoxPlacement.Items.Clear();
            this.comboBoxPlacement.Items.Add(symbol + "1");
            this.comboBoxPlacement.Items.Add("1" + symbol);
            this.comboBoxPlacement.Items.Add(symbol + " 1");
            this.comboBoxPlacement.Items.Add("1 " + symbol);
        }

        private void CheckBoxRiskMng_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the initial setup, this does not check whether the user may use risk
            // management.
            comboBoxOutlineFields.Enabled = this.checkBoxRiskMng.Checked;
            gridPanelRiskLevels.Enabled = this.checkBoxRiskMng.Checked;
        }

        private void GridPanelRiskLevels_Click(object sender, EventArgs e)
        {
            GridPanel panel = sender as GridPanel;
            // Gives the grid keyboard focus when it is clicked.
            panel.Focus();
        }

        private void comboBoxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dictionary indexer throws for a name with no entry, so every item in CURRENCIES
            // needs a symbol.
            this.textBoxSymbol.Text = this.m_CurrencyNames[(string)this.comboBoxCurrency.SelectedItem];
            // Rebuilding the list clears its selection, so the placement is saved first and put
            // back afterwards. For example, "1 €" at index 3 becomes "1 £" at index 3.
            int index = this.comboBoxPlacement.SelectedIndex;
            this.SetCurrencyPlacement(this.textBoxSymbol.Text);
            this.comboBoxPlacement.SelectedIndex = index;
        }

        private void SetLanguages()
        {
            // Each non-empty .xml file in the Languages folder under the application path adds one
            // entry.
            DirectoryInfo di = new DirectoryInfo(Global.mAppPath + "\\Languages");
            FileInfo[] fi = di.GetFiles();
            XmlDocument doc = new XmlDocument();
            // With no resolver, the loader does not fetch external resources the files point to.
            doc.XmlResolver = null;
            string currentLanguage = Global.Language;
            this.comboBoxLanguage.Items.Clear();
            foreach (FileInfo f in fi)
            {
                if (f.Extension.ToLowerInvariant() == ".xml" && f.Length > 0)
                {
                    doc.Load(f.FullName);
                    // LangName is the name shown in the list, and SLangName is compared with the
                    // current language to pick the selected entry.
                    string language = doc.SelectSingleNode("//Root/Info/LangName").InnerText;
                    this.comboBoxLanguage.Items.Add(language);

                    if (doc.SelectSingleNode("//Root/Info/SLangName").InnerText == currentLanguage)
                    {
                        this.comboBoxLanguage.SelectedItem = language;
                    }
                }
            }
        }

        private void SetDatePickerProperties()
        {
            // Runs at startup and again whenever the date format changes, so the picker always
            // follows the current format.
            this.datePickerProjectStartDate.MppFile = MFile;

            this.datePickerProjectStartDate.SelectionLength = 0;
            this.datePickerProjectStartDate.SelectionStart = 0;

            

            // Without a plan, the picker starts at today's date.
            this.datePickerProjectStartDate.DateTime = MFile != null ? MFile.ProjectHeader.StartDate : DateTime.Today;

            this.datePickerProjectStartDate.IsMonthForSelectedDateTimeDisplayed = true;
            this.datePickerProjectStartDate.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            this.datePickerProjectStartDate.IsDateTimeSet = true;
            this.datePickerProjectStartDate.IsTimeEditorAllowed = true;
            this.datePickerProjectStartDate.CloseToolStripOnClick = false;

            // With a plan, the picker uses the plan's default date pattern; without one, it uses
            // the culture's short date pattern.
            this.datePickerProjectStartDate.Format = MFile != null ? ((DateFormat)MFile.OptionsViewDate.Patterns[MFile.OptionsViewDate.Default]).ToString() : System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // WeekStartDay counts from Sunday as 0, like DayOfWeek, so the cast needs no offset.
            this.datePickerProjectStartDate.FirstDayOfWeek = (DayOfWeek)(MFile != null ? MFile.ProjectHeader.WeekStartDay : 0);

            // The shown text is built by the program's date options so it matches the other dates
            // it displays.
            this.datePickerProjectStartDate.Text = Global.app.OptionsViewDate.GetDefaultDate(this.datePickerProjectStartDate.DateTime, MFile);

            // Marks the picker as editing the project start date.
            this.datePickerProjectStartDate.IsForProjectStartDate = true;
            
        }

        private void SetFormComponentsFeatures()
        {
            this.StartPosition = FormStartPosition.CenterParent;	// Form Start Position
            this.FormBorderStyle = FormBorderStyle.FixedSingle; // Form Border Style
            this.MaximizeBox = false;	// Form Maximize Box (True/False)
            this.MinimizeBox = false;	// Form Minimize Box (True/False)
            this.CancelButton = this.buttonCancel;	// Cancel Button
            // OK is wired here in code; Cancel only sets a dialog result, so it closes the form
            // without writing anything.
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click); //OK Button
            this.buttonCancel.DialogResult = DialogResult.Cancel; //Cancel Button
            // The four handlers below keep each check box and its up-down control in step.
            this.upAndDownRecentlyUsed.ValueChanged += this.upAndDownRecentlyUsed_ValueChanged;
            this.checkBoxRecentlyUsed.CheckedChanged += this.checkBoxRecentlyUsed_CheckedChanged;
            this.upAndDownRecentlyUsedFolders.ValueChanged += this.upAndDownRecentlyUsedFolders_ValueChanged;
            this.checkBoxRecentlyUsedFolders.CheckedChanged += this.checkBoxRecentlyUsedFolders_CheckedChanged;
            // Applies a new date format at once and rebuilds the date picker with it, so the
            // change stays even if the dialog is later cancelled.
            this.comboBoxDateFormat.SelectedIndexChanged += (sender, args) =>
            {
                SaveDateFormatOptions();
                this.SetDatePickerProperties();
            };
        }

        private void checkBoxRecentlyUsed_CheckedChanged(object sender, EventArgs e)
        {
            // Checking sets the count to 1 and unchecking sets it to 0. For example, unchecking at
            // 5 gives 0, which leaves the box unchecked.
            this.upAndDownRecentlyUsed.Amount = this.checkBoxRecentlyUsed.Checked ? 1 : 0;
        }

        private void upAndDownRecentlyUsed_ValueChanged(object sender, EventArgs e)
        {
            // Any non-zero count checks the box, and 0 unchecks it.
            this.checkBoxRecentlyUsed.Checked = this.upAndDownRecentlyUsed.Amount != 0 ? true : false;
        }

        private void checkBoxRecentlyUsedFolders_CheckedChanged(object sender, EventArgs e)
        {
            // Works the same way for the folders list.
            this.upAndDownRecentlyUsedFolders.Amount = this.checkBoxRecentlyUsedFolders.Checked ? 1 : 0;
        }

        private void upAndDownRecentlyUsedFolders_ValueChanged(object sender, EventArgs e)
        {
            this.checkBoxRecentlyUsedFolders.Checked = this.upAndDownRecentlyUsedFolders.Amount != 0 ? true : false;
        }

        /// <summary>
        /// Turns the plan's file path into a bare name. For example, C:\plans\Build.mpp becomes
        /// Build. The check is case-sensitive, so Build.MPP keeps its extension, and no plan gives
        /// an empty string.
        /// </summary>
        private string GetProjectNameValue()
        {
            string result = MFile != null ? MFile.mFileName : "";
            int index = result.LastIndexOf('\\');
            if (index >= 0)
            {
                result = result.Remove(0, index + 1);
            }
            if (result.EndsWith(".mpp"))
            {
                result = result.Substring(0, result.Length - 4);                
            }
            return result;
        }

        private void buttonChangeWorkingTime_Click(object sender, EventArgs e)
        {
            // Edits the project calendar of the application's current plan. The Options button is
            // hidden because the dialog is opened from here.
            ChangeWorkingTime frm = new ChangeWorkingTime(Global.app.mFile.GetProjectCalendar());
            frm.HideOptionsButton();
            frm.ShowDialog();
        }
    }
}
