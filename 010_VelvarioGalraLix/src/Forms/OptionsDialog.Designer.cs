namespace Velvario.GalraLix.Forms
{
    using TalvaDor;

    public partial class OptionsDialog : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.tabControl = new HTabControl();
            this.tabPageGeneralSettings = new System.Windows.Forms.TabPage();
            this.labelAutosave = new HLabel();
            this.upDownAutosave = new TalvaDor.HSimpleUpAndDown();
            this.labelAutosaveAndClose = new HLabel();
            this.upDownAutosaveAndClose = new TalvaDor.HSimpleUpAndDown();
            this.labelGeneral = new HLabel();
            this.horizontalLine1 = new HHorizontalLine();
            this.checkBoxAutosave = new TalvaDor.HCheckBox();
            this.checkBoxAutosaveAndClose = new TalvaDor.HCheckBox();
            this.checkBoxGlobalSettings = new HCheckBox();
            this.checkBoxShowMSCalendarView = new HCheckBox();
            this.checkBoxShowErix = new HCheckBox();
            this.checkBoxHideOverallocation = new HCheckBox();
            this.labelCurrency = new HLabel();
            this.labelCurrencyOptions = new HLabel();
            this.upAndDownDecimalDigits = new TalvaDor.HSimpleUpAndDown();
            this.labelDecimalDigits = new HLabel();
            this.labelPlacement = new HLabel();
            this.textBoxSymbol = new TalvaDor.HTextBox();
            this.labelSymbol = new HLabel();
            this.lineVCurrencyOptions = new TalvaDor.HHorizontalLine();
            this.comboBoxCurrency = new TalvaDor.HComboBox();
            this.comboBoxPlacement = new TalvaDor.HComboBox();
            this.labelDateFormat = new HLabel();
            this.comboBoxDateFormat = new TalvaDor.HComboBox();
            this.labelLanguageDetails = new HLabel();
            this.labelLanguage = new HLabel();
            this.comboBoxLanguage = new TalvaDor.HComboBox();
            this.tabPageProject = new System.Windows.Forms.TabPage();
            this.labelComments = new TalvaDor.HLabel();
            this.richTextBoxComments = new TalvaDor.HRichTextBox();
            this.textBoxCompany = new TalvaDor.HTextBox();
            this.textBoxManager = new TalvaDor.HTextBox();
            this.labelCompany = new TalvaDor.HLabel();
            this.labelManager = new TalvaDor.HLabel();
            this.buttonChangeWorkingTime = new TalvaDor.HButton();
            this.textBoxProjectName = new TalvaDor.HTextBox();
            this.labelCalendarDetails = new TalvaDor.HLabel();
            this.labelCalendar = new TalvaDor.HLabel();
            this.labelProjectStartDate = new TalvaDor.HLabel();
            this.labelProjectName = new TalvaDor.HLabel();
            this.datePickerProjectStartDate = new HDatePicker();
            this.comboBoxCalendar = new TalvaDor.HComboBox();
            this.tabPageSchedule = new System.Windows.Forms.TabPage();
            this.cbSat = new TalvaDor.HCheckBox();
            this.cbFri = new TalvaDor.HCheckBox();
            this.cbThu = new TalvaDor.HCheckBox();
            this.cbWed = new TalvaDor.HCheckBox();
            this.cbTue = new TalvaDor.HCheckBox();
            this.cbMon = new TalvaDor.HCheckBox();
            this.cbSun = new TalvaDor.HCheckBox();
            this.labelDefaultWorkingDays = new TalvaDor.HLabel();
            this.labelTaskMode = new TalvaDor.HLabel();
            this.comboBoxMode = new TalvaDor.HComboBox();
            this.labelWorkEnteredIn = new TalvaDor.HLabel();
            this.labelDurationEnteredIn = new TalvaDor.HLabel();
            this.labelTaskType = new TalvaDor.HLabel();
            this.upAndDownDaysPerMonth = new TalvaDor.HSimpleUpAndDown();
            this.labelDaysPerMonth = new TalvaDor.HLabel();
            this.upAndDownHoursPerWeek = new TalvaDor.HSimpleUpAndDown();
            this.labelHoursPerWeek = new TalvaDor.HLabel();
            this.upAndDownHoursPerDay = new TalvaDor.HSimpleUpAndDown();
            this.labelHoursPerDay = new TalvaDor.HLabel();
            this.textBoxDefaultEnd = new TalvaDor.HTextBox();
            this.labelDefaultEnd = new TalvaDor.HLabel();
            this.textBoxDefaultStart = new TalvaDor.HTextBox();
            this.labelDefaultStart = new TalvaDor.HLabel();
            this.labelWeekStartsOn = new TalvaDor.HLabel();
            this.comboBoxWork = new TalvaDor.HComboBox();
            this.comboBoxDuration = new TalvaDor.HComboBox();
            this.comboBoxType = new TalvaDor.HComboBox();
            this.comboBoxWeekStartsOn = new TalvaDor.HComboBox();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.checkBoxCheckSpelling = new HCheckBox();
            this.minutesTimeoutLabel = new HLabel();
            this.customRTcTimeout = new HSimpleUpAndDown();
            this.customRTcTimeoutLabel = new HLabel();
            this.checkBoxShowProjectSummary = new TalvaDor.HCheckBox();
            this.labelUsername = new TalvaDor.HLabel();
            this.textBoxUsername = new TalvaDor.HTextBox();
            this.labelEntries = new TalvaDor.HLabel();
            this.labelFolders = new TalvaDor.HLabel();
            this.upAndDownRecentlyUsed = new TalvaDor.HSimpleUpAndDown();
            this.upAndDownRecentlyUsedFolders = new TalvaDor.HSimpleUpAndDown();
            this.labelGeneralOptions = new TalvaDor.HLabel();
            this.lineGeneralOptions = new TalvaDor.HHorizontalLine();
            this.labelOutlineOptions = new TalvaDor.HLabel();
            this.lineVOutlineOptions = new TalvaDor.HHorizontalLine();
            this.labelYears = new TalvaDor.HLabel();
            this.labelDays = new TalvaDor.HLabel();
            this.labelMonths = new TalvaDor.HLabel();
            this.labelHours = new TalvaDor.HLabel();
            this.labelWeeks = new TalvaDor.HLabel();
            this.labelMinutes = new TalvaDor.HLabel();
            this.labelViewOptions = new TalvaDor.HLabel();
            this.lineGViewOptions = new TalvaDor.HHorizontalLine();
            this.checkBoxHighlight = new TalvaDor.HCheckBox();
            this.checkBoxRecentlyUsed = new TalvaDor.HCheckBox();
            this.checkBoxRecentlyUsedFolders = new TalvaDor.HCheckBox();
            this.checkBoxOpenLastFile = new TalvaDor.HCheckBox();
            this.checkBoxShowOutlineSymbol = new HCheckBox();
            this.checkBoxShowSummaryTasks = new HCheckBox();
            this.checkBoxIndentName = new HCheckBox();
            this.checkBoxShowOutlineNumber = new HCheckBox();
            this.checkBoxAddSpace = new HCheckBox();
            this.comboBoxYears = new TalvaDor.HComboBox();
            this.comboBoxDays = new TalvaDor.HComboBox();
            this.comboBoxMonths = new TalvaDor.HComboBox();
            this.comboBoxHours = new TalvaDor.HComboBox();
            this.comboBoxWeeks = new TalvaDor.HComboBox();
            this.comboBoxMinutes = new TalvaDor.HComboBox();
            this.tabPageRiskMng = new System.Windows.Forms.TabPage();
            this.comboBoxOutlineFields = new TalvaDor.HComboBox();
            this.gridPanelRiskLevels = new Controls.GridPanel.GridPanelRiskLevels();
            this.labelRiskField = new TalvaDor.HLabel();
            this.checkBoxRiskMng = new TalvaDor.HCheckBox();
            this.buttonCancel = new TalvaDor.HButton();
            this.buttonHelp = new TalvaDor.HButton();
            this.buttonOK = new TalvaDor.HButton();
            this.tabPageUsageData = new System.Windows.Forms.TabPage();
            this.cbAnalyticsData = new TalvaDor.HCheckBox();
            this.cbErrorReports = new TalvaDor.HCheckBox();
            this.lblHelpUsImprove = new TalvaDor.HLabel();
            this.horizontalLine2 = new HHorizontalLine();
            this.lblErrorReportsDetails = new TalvaDor.HLabel();
            this.lblAnalyticsDataDetails = new TalvaDor.HLabel();
            this.buttonBrowseLocalLogsFile = new TalvaDor.HButton();
            this.labelLocalLogsFile = new TalvaDor.HLabel();
            this.tbLocalLogsFilePath = new TalvaDor.HTextBox();
            this.checkBoxLocalLogs = new TalvaDor.HCheckBox();
            this.labelTroubleshooting = new TalvaDor.HLabel();
            this.horizontalLineLocalLogs = new HHorizontalLine();
            this.lblMoreInformation = new System.Windows.Forms.LinkLabel();
            this.lblPrivacyPolicy = new System.Windows.Forms.LinkLabel();
            this.tabPageProtect = new System.Windows.Forms.TabPage();
            this.encryptContentLabel = new TalvaDor.HLabel();
            this.hHorizontalLine1 = new TalvaDor.HHorizontalLine();
            this.protectEditingLabel = new TalvaDor.HLabel();
            this.hHorizontalLine2 = new TalvaDor.HHorizontalLine();
            this.passwordLabel = new TalvaDor.HLabel();
            this.passwordTextBox = new TalvaDor.HTextBox();
            this.passwordCautionLabel = new TalvaDor.HLabel();
            this.protectPlanDescriptionLabel = new TalvaDor.HLabel();
            this.protectEditingButton = new TalvaDor.HButton();
            this.allowEditFieldsButton = new TalvaDor.HButton();
            this.protectWarningLabel = new TalvaDor.HLabel();
            this.checkBoxHideScheduleTimeOffHoliday = new TalvaDor.HCheckBox();
            this.labelTaskMethod = new TalvaDor.HLabel();
            this.comboBoxTaskMethod = new TalvaDor.HComboBox();
            this.labelMaxCostField = new TalvaDor.HLabel();
            this.comboBoxMaxCost = new TalvaDor.HComboBox();
            this.tabControl.SuspendLayout();
            this.tabPageGeneralSettings.SuspendLayout();
            this.tabPageProject.SuspendLayout();
            this.tabPageSchedule.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.tabPageRiskMng.SuspendLayout();
            this.tabPageUsageData.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneralSettings);
            this.tabControl.Controls.Add(this.tabPageProject);
            this.tabControl.Controls.Add(this.tabPageSchedule);
            this.tabControl.Controls.Add(this.tabPageAdvanced);
            this.tabControl.Controls.Add(this.tabPageRiskMng);
            this.tabControl.Controls.Add(this.tabPageUsageData);
            this.tabControl.Controls.Add(this.tabPageProtect);
            this.tabControl.Location = new System.Drawing.Point(10, 12);
            this.tabControl.Multiline = false;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(678, 437);
            this.tabControl.TabIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl_Selecting);
            // 
            // tabPageGeneralSettings
            // 
            this.tabPageGeneralSettings.Controls.Add(this.labelAutosave);
            this.tabPageGeneralSettings.Controls.Add(this.upDownAutosave);
            this.tabPageGeneralSettings.Controls.Add(this.labelAutosaveAndClose);
            this.tabPageGeneralSettings.Controls.Add(this.upDownAutosaveAndClose);
            this.tabPageGeneralSettings.Controls.Add(this.labelGeneral);
            this.tabPageGeneralSettings.Controls.Add(this.horizontalLine1);
            this.tabPageGeneralSettings.Controls.Add(this.checkBoxAutosave);
            this.tabPageGeneralSettings.Controls.Add(this.checkBoxAutosaveAndClose);
            this.tabPageGeneralSettings.Controls.Add(this.checkBoxGlobalSettings);
            this.tabPageGeneralSettings.Controls.Add(this.checkBoxShowMSCalendarView);
            this.tabPageGeneralSettings.Controls.Add(this.labelCurrency);
            this.tabPageGeneralSettings.Controls.Add(this.labelCurrencyOptions);
            this.tabPageGeneralSettings.Controls.Add(this.upAndDownDecimalDigits);
            this.tabPageGeneralSettings.Controls.Add(this.labelDecimalDigits);
            this.tabPageGeneralSettings.Controls.Add(this.labelPlacement);
            this.tabPageGeneralSettings.Controls.Add(this.textBoxSymbol);
            this.tabPageGeneralSettings.Controls.Add(this.labelSymbol);
            this.tabPageGeneralSettings.Controls.Add(this.lineVCurrencyOptions);
            this.tabPageGeneralSettings.Controls.Add(this.comboBoxCurrency);
            this.tabPageGeneralSettings.Controls.Add(this.comboBoxPlacement);
            this.tabPageGeneralSettings.Controls.Add(this.labelDateFormat);
            this.tabPageGeneralSettings.Controls.Add(this.comboBoxDateFormat);
            this.tabPageGeneralSettings.Controls.Add(this.labelLanguageDetails);
            this.tabPageGeneralSettings.Controls.Add(this.labelLanguage);
            this.tabPageGeneralSettings.Controls.Add(this.comboBoxLanguage);
            this.tabPageGeneralSettings.Location = new System.Drawing.Point(4, 29);
            this.tabPageGeneralSettings.Name = "tabPageGeneralSettings";
            this.tabPageGeneralSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneralSettings.Size = new System.Drawing.Size(652, 367);
            this.tabPageGeneralSettings.TabIndex = 0;
            this.tabPageGeneralSettings.Text = "General Settings";
            this.tabPageGeneralSettings.UseVisualStyleBackColor = true;
            // 
            // labelAutosave
            // 
            this.labelAutosave.Location = new System.Drawing.Point(284, 268);
            this.labelAutosave.Name = "labelAutosave";
            this.labelAutosave.Size = new System.Drawing.Size(212, 16);
            this.labelAutosave.TabIndex = 84;
            this.labelAutosave.Text = "minutes";
            this.labelAutosave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upDownAutosave
            // 
            this.upDownAutosave.Enabled = false;
            this.upDownAutosave.IncrementValue = 5F;
            this.upDownAutosave.Location = new System.Drawing.Point(240, 265);
            this.upDownAutosave.MaximumAmount = 60F;
            this.upDownAutosave.MinimumAmount = 5F;
            this.upDownAutosave.Name = "upDownAutosave";
            this.upDownAutosave.Size = new System.Drawing.Size(38, 21);
            this.upDownAutosave.TabIndex = 7;
            this.upDownAutosave.Amount = 5F;
            // 
            // labelAutosaveAndClose
            // 
            this.labelAutosaveAndClose.Location = new System.Drawing.Point(284, 296);
            this.labelAutosaveAndClose.Name = "labelAutosaveAndClose";
            this.labelAutosaveAndClose.Size = new System.Drawing.Size(212, 16);
            this.labelAutosaveAndClose.TabIndex = 84;
            this.labelAutosaveAndClose.Text = "minutes";
            this.labelAutosaveAndClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upDownAutosaveAndClose
            // 
            this.upDownAutosaveAndClose.Enabled = false;
            this.upDownAutosaveAndClose.IncrementValue = 5F;
            this.upDownAutosaveAndClose.Location = new System.Drawing.Point(240, 296);
            this.upDownAutosaveAndClose.MaximumAmount = 180F;
            this.upDownAutosaveAndClose.MinimumAmount = 5F;
            this.upDownAutosaveAndClose.Name = "upDownAutosaveAndClose";
            this.upDownAutosaveAndClose.Size = new System.Drawing.Size(38, 21);
            this.upDownAutosaveAndClose.TabIndex = 0;
            this.upDownAutosaveAndClose.Amount = 60F;
            // 
            // labelGeneral
            // 
            this.labelGeneral.AutoSize = true;
            this.labelGeneral.Location = new System.Drawing.Point(8, 234);
            this.labelGeneral.Name = "labelGeneral";
            this.labelGeneral.Size = new System.Drawing.Size(83, 13);
            this.labelGeneral.TabIndex = 81;
            this.labelGeneral.Text = "General Options";
            this.labelGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // horizontalLine1
            // 
            this.horizontalLine1.Location = new System.Drawing.Point(12, 243);
            this.horizontalLine1.Name = "horizontalLine1";
            this.horizontalLine1.Size = new System.Drawing.Size(530, 1);
            this.horizontalLine1.TabIndex = 82;
            this.horizontalLine1.TabStop = false;
            // 
            // checkBoxAutosave
            // 
            this.checkBoxAutosave.AutoSize = true;
            this.checkBoxAutosave.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxAutosave.Checked = false;
            this.checkBoxAutosave.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxAutosave.Location = new System.Drawing.Point(19, 269);
            this.checkBoxAutosave.Name = "checkBoxAutosave";
            this.checkBoxAutosave.Size = new System.Drawing.Size(139, 16);
            this.checkBoxAutosave.TabIndex = 6;
            this.checkBoxAutosave.Text = "Autosave a copy every";
            this.checkBoxAutosave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxAutosave.UseVisualStyleBackColor = false;
            this.checkBoxAutosave.CheckedChanged += new System.EventHandler(this.checkBoxAutosave_CheckedChanged);
            // 
            // checkBoxAutosaveAndClose
            // 
            this.checkBoxAutosaveAndClose.AutoSize = true;
            this.checkBoxAutosaveAndClose.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxAutosaveAndClose.Checked = false;
            this.checkBoxAutosaveAndClose.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxAutosaveAndClose.Location = new System.Drawing.Point(19, 300);
            this.checkBoxAutosaveAndClose.Name = "checkBoxAutosaveAndClose";
            this.checkBoxAutosaveAndClose.Size = new System.Drawing.Size(139, 16);
            this.checkBoxAutosaveAndClose.TabIndex = 6;
            this.checkBoxAutosaveAndClose.Text = "Auto save and close project after";
            this.checkBoxAutosaveAndClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxAutosaveAndClose.UseVisualStyleBackColor = false;
            this.checkBoxAutosaveAndClose.CheckedChanged += new System.EventHandler(this.checkBoxAutosaveAndClose_CheckedChanged);
            // 
            // checkBoxGlobalSettings
            // 
            this.checkBoxGlobalSettings.AutoSize = true;
            this.checkBoxGlobalSettings.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxGlobalSettings.Checked = false;
            this.checkBoxGlobalSettings.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxGlobalSettings.Location = new System.Drawing.Point(19, 331);
            this.checkBoxGlobalSettings.Name = "checkBoxGlobalSettings";
            this.checkBoxGlobalSettings.Size = new System.Drawing.Size(139, 16);
            this.checkBoxGlobalSettings.TabIndex = 6;
            this.checkBoxGlobalSettings.Text = "Use global settings when creating a blank project";
            this.checkBoxGlobalSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxGlobalSettings.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowErix
            // 
            this.checkBoxShowErix.AutoSize = true;
            this.checkBoxShowErix.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowErix.Checked = false;
            this.checkBoxShowErix.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxShowErix.Location = new System.Drawing.Point(29, 348);
            this.checkBoxShowErix.Name = "checkBoxShowErix";
            this.checkBoxShowErix.Size = new System.Drawing.Size(139, 16);
            this.checkBoxShowErix.TabIndex = 6;
            this.checkBoxShowErix.Text = "Show Erix";
            this.checkBoxShowErix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowErix.UseVisualStyleBackColor = false;
			// 
			// hideOverallocation
			// 
			this.checkBoxHideOverallocation.AutoSize = true;
			this.checkBoxHideOverallocation.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxHideOverallocation.Checked = false;
			this.checkBoxHideOverallocation.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxHideOverallocation.Location = new System.Drawing.Point(374, 348);
			this.checkBoxHideOverallocation.Name = "hideOverallocation";
			this.checkBoxHideOverallocation.Size = new System.Drawing.Size(139, 16);
			this.checkBoxHideOverallocation.TabIndex = 6;
			this.checkBoxHideOverallocation.Text = "Hide overallocation";
			this.checkBoxHideOverallocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBoxHideOverallocation.UseVisualStyleBackColor = false;
			// 
			// checkBoxShowMSCalendarView
			// 
			this.checkBoxShowMSCalendarView.AutoSize = true;
            this.checkBoxShowMSCalendarView.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowMSCalendarView.Checked = false;
            this.checkBoxShowMSCalendarView.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxShowMSCalendarView.Location = new System.Drawing.Point(19, 365);
            this.checkBoxShowMSCalendarView.Name = "checkBoxShowMSCalendarView";
            this.checkBoxShowMSCalendarView.Size = new System.Drawing.Size(139, 16);
            this.checkBoxShowMSCalendarView.TabIndex = 6;
            this.checkBoxShowMSCalendarView.Text = "Show MS Calendar View";
            this.checkBoxShowMSCalendarView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowMSCalendarView.UseVisualStyleBackColor = false;
            // 
            // labelCurrency
            // 
            this.labelCurrency.Location = new System.Drawing.Point(23, 157);
            this.labelCurrency.Name = "labelCurrency";
            this.labelCurrency.Size = new System.Drawing.Size(104, 21);
            this.labelCurrency.TabIndex = 59;
            this.labelCurrency.Text = "&Currency:";
            this.labelCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCurrencyOptions
            // 
            this.labelCurrencyOptions.AutoSize = true;
            this.labelCurrencyOptions.Location = new System.Drawing.Point(8, 129);
            this.labelCurrencyOptions.Name = "labelCurrencyOptions";
            this.labelCurrencyOptions.Size = new System.Drawing.Size(89, 13);
            this.labelCurrencyOptions.TabIndex = 51;
            this.labelCurrencyOptions.Text = "Currency options ";
            this.labelCurrencyOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upAndDownDecimalDigits
            // 
            this.upAndDownDecimalDigits.Location = new System.Drawing.Point(349, 186);
            this.upAndDownDecimalDigits.MaximumAmount = 2F;
            this.upAndDownDecimalDigits.MinimumAmount = 0F;
            this.upAndDownDecimalDigits.Name = "upAndDownDecimalDigits";
            this.upAndDownDecimalDigits.Size = new System.Drawing.Size(84, 21);
            this.upAndDownDecimalDigits.TabIndex = 5;
            this.upAndDownDecimalDigits.Amount = 2F;
            // 
            // labelDecimalDigits
            // 
            this.labelDecimalDigits.Location = new System.Drawing.Point(245, 186);
            this.labelDecimalDigits.Name = "labelDecimalDigits";
            this.labelDecimalDigits.Size = new System.Drawing.Size(151, 20);
            this.labelDecimalDigits.TabIndex = 52;
            this.labelDecimalDigits.Text = "&Decimal digits:";
            this.labelDecimalDigits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPlacement
            // 
            this.labelPlacement.Location = new System.Drawing.Point(23, 187);
            this.labelPlacement.Name = "labelPlacement";
            this.labelPlacement.Size = new System.Drawing.Size(104, 21);
            this.labelPlacement.TabIndex = 53;
            this.labelPlacement.Text = "&Placement:";
            this.labelPlacement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSymbol
            // 
            this.textBoxSymbol.Location = new System.Drawing.Point(349, 156);
            this.textBoxSymbol.Name = "textBoxSymbol";
            this.textBoxSymbol.ReadOnly = true;
            this.textBoxSymbol.Size = new System.Drawing.Size(84, 20);
            this.textBoxSymbol.TabIndex = 4;
            this.textBoxSymbol.Text = "$";
            // 
            // labelSymbol
            // 
            this.labelSymbol.Location = new System.Drawing.Point(245, 156);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(104, 20);
            this.labelSymbol.TabIndex = 54;
            this.labelSymbol.Text = "S&ymbol:";
            this.labelSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineVCurrencyOptions
            // 
            this.lineVCurrencyOptions.Location = new System.Drawing.Point(11, 137);
            this.lineVCurrencyOptions.Name = "lineVCurrencyOptions";
            this.lineVCurrencyOptions.Size = new System.Drawing.Size(530, 1);
            this.lineVCurrencyOptions.TabIndex = 58;
            this.lineVCurrencyOptions.TabStop = false;
            // 
            // comboBoxCurrency
            // 
            this.comboBoxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrency.Location = new System.Drawing.Point(133, 157);
            this.comboBoxCurrency.Name = "comboBoxCurrency";
            this.comboBoxCurrency.Size = new System.Drawing.Size(84, 21);
            this.comboBoxCurrency.TabIndex = 2;
            // 
            // comboBoxPlacement
            // 
            this.comboBoxPlacement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlacement.Location = new System.Drawing.Point(133, 187);
            this.comboBoxPlacement.Name = "comboBoxPlacement";
            this.comboBoxPlacement.Size = new System.Drawing.Size(84, 21);
            this.comboBoxPlacement.TabIndex = 3;
            // 
            // labelDateFormat
            // 
            this.labelDateFormat.Location = new System.Drawing.Point(23, 77);
            this.labelDateFormat.Name = "labelDateFormat";
            this.labelDateFormat.Size = new System.Drawing.Size(104, 28);
            this.labelDateFormat.TabIndex = 48;
            this.labelDateFormat.Text = "Date &format:";
            this.labelDateFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDateFormat.Location = new System.Drawing.Point(133, 83);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(300, 21);
            this.comboBoxDateFormat.TabIndex = 1;
            // 
            // labelLanguageDetails
            // 
            this.labelLanguageDetails.Location = new System.Drawing.Point(130, 51);
            this.labelLanguageDetails.Name = "labelLanguageDetails";
            this.labelLanguageDetails.Size = new System.Drawing.Size(400, 30);
            this.labelLanguageDetails.TabIndex = 47;
            this.labelLanguageDetails.Text = "For changes to take effect restart the application";
            // 
            // labelLanguage
            // 
            this.labelLanguage.Location = new System.Drawing.Point(23, 23);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(104, 28);
            this.labelLanguage.TabIndex = 45;
            this.labelLanguage.Text = "Language:";
            this.labelLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Location = new System.Drawing.Point(133, 27);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(300, 21);
            this.comboBoxLanguage.TabIndex = 0;
            // 
            // tabPageProject
            // 
            this.tabPageProject.Controls.Add(this.labelComments);
            this.tabPageProject.Controls.Add(this.richTextBoxComments);
            this.tabPageProject.Controls.Add(this.textBoxCompany);
            this.tabPageProject.Controls.Add(this.textBoxManager);
            this.tabPageProject.Controls.Add(this.labelCompany);
            this.tabPageProject.Controls.Add(this.labelManager);
            this.tabPageProject.Controls.Add(this.buttonChangeWorkingTime);
            this.tabPageProject.Controls.Add(this.textBoxProjectName);
            this.tabPageProject.Controls.Add(this.labelCalendarDetails);
            this.tabPageProject.Controls.Add(this.labelCalendar);
            this.tabPageProject.Controls.Add(this.labelProjectStartDate);
            this.tabPageProject.Controls.Add(this.labelProjectName);
            this.tabPageProject.Controls.Add(this.datePickerProjectStartDate);
            this.tabPageProject.Controls.Add(this.comboBoxCalendar);
            this.tabPageProject.Location = new System.Drawing.Point(4, 29);
            this.tabPageProject.Name = "tabPageProject";
            this.tabPageProject.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProject.Size = new System.Drawing.Size(652, 367);
            this.tabPageProject.TabIndex = 1;
            this.tabPageProject.Text = "Project Info";
            this.tabPageProject.UseVisualStyleBackColor = true;
            // 
            // labelComments
            // 
            this.labelComments.AutoSize = true;
            this.labelComments.Location = new System.Drawing.Point(15, 102);
            this.labelComments.Name = "labelComments";
            this.labelComments.Size = new System.Drawing.Size(59, 13);
            this.labelComments.TabIndex = 57;
            this.labelComments.Text = "Comments:";
            // 
            // richTextBoxComments
            // 
            this.richTextBoxComments.Location = new System.Drawing.Point(145, 99);
            this.richTextBoxComments.Name = "richTextBoxComments";
            this.richTextBoxComments.Size = new System.Drawing.Size(300, 65);
            this.richTextBoxComments.TabIndex = 3;
            this.richTextBoxComments.Text = "";
            // 
            // textBoxCompany
            // 
            this.textBoxCompany.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxCompany.Location = new System.Drawing.Point(145, 69);
            this.textBoxCompany.Name = "textBoxCompany";
            this.textBoxCompany.Size = new System.Drawing.Size(300, 20);
            this.textBoxCompany.TabIndex = 2;
            // 
            // textBoxManager
            // 
            this.textBoxManager.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxManager.Location = new System.Drawing.Point(145, 43);
            this.textBoxManager.Name = "textBoxManager";
            this.textBoxManager.Size = new System.Drawing.Size(300, 20);
            this.textBoxManager.TabIndex = 1;
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.Location = new System.Drawing.Point(15, 69);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(54, 13);
            this.labelCompany.TabIndex = 53;
            this.labelCompany.Text = "Company:";
            // 
            // labelManager
            // 
            this.labelManager.AutoSize = true;
            this.labelManager.Location = new System.Drawing.Point(15, 43);
            this.labelManager.Name = "labelManager";
            this.labelManager.Size = new System.Drawing.Size(52, 13);
            this.labelManager.TabIndex = 52;
            this.labelManager.Text = "Manager:";
            // 
            // buttonChangeWorkingTime
            // 
            this.buttonChangeWorkingTime.Location = new System.Drawing.Point(475, 202);
            this.buttonChangeWorkingTime.Name = "buttonChangeWorkingTime";
            this.buttonChangeWorkingTime.Size = new System.Drawing.Size(175, 35);
            this.buttonChangeWorkingTime.TabIndex = 6;
            this.buttonChangeWorkingTime.Text = "Define Additional Calendars";
            this.buttonChangeWorkingTime.UseVisualStyleBackColor = true;
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxProjectName.Location = new System.Drawing.Point(145, 15);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(300, 20);
            this.textBoxProjectName.TabIndex = 0;
            // 
            // labelCalendarDetails
            // 
            this.labelCalendarDetails.Location = new System.Drawing.Point(147, 244);
            this.labelCalendarDetails.Name = "labelCalendarDetails";
            this.labelCalendarDetails.Size = new System.Drawing.Size(303, 110);
            this.labelCalendarDetails.TabIndex = 48;
            // 
            // labelCalendar
            // 
            this.labelCalendar.Location = new System.Drawing.Point(15, 202);
            this.labelCalendar.Name = "labelCalendar";
            this.labelCalendar.Size = new System.Drawing.Size(124, 28);
            this.labelCalendar.TabIndex = 47;
            this.labelCalendar.Text = "Project calendar:";
            this.labelCalendar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelProjectStartDate
            // 
            this.labelProjectStartDate.AutoSize = true;
            this.labelProjectStartDate.Location = new System.Drawing.Point(15, 176);
            this.labelProjectStartDate.Name = "labelProjectStartDate";
            this.labelProjectStartDate.Size = new System.Drawing.Size(94, 13);
            this.labelProjectStartDate.TabIndex = 4;
            this.labelProjectStartDate.Text = "Project Start Date:";
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Location = new System.Drawing.Point(15, 15);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(74, 13);
            this.labelProjectName.TabIndex = 2;
            this.labelProjectName.Text = "Project Name:";
            // 
            // datePickerProjectStartDate
            // 
            this.datePickerProjectStartDate.CloseToolStripOnClick = false;
            this.datePickerProjectStartDate.FirstDayOfWeek = System.DayOfWeek.Sunday;
            this.datePickerProjectStartDate.Format = null;
            this.datePickerProjectStartDate.IsDateTimeSet = true;
            this.datePickerProjectStartDate.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            this.datePickerProjectStartDate.IsMonthForSelectedDateTimeDisplayed = false;
            this.datePickerProjectStartDate.IsTimeEditorAllowed = true;
            this.datePickerProjectStartDate.Location = new System.Drawing.Point(146, 174);
            this.datePickerProjectStartDate.Margin = new System.Windows.Forms.Padding(0);
            this.datePickerProjectStartDate.Name = "datePickerProjectStartDate";
            this.datePickerProjectStartDate.SelectionLength = 0;
            this.datePickerProjectStartDate.SelectionStart = 0;
            this.datePickerProjectStartDate.Size = new System.Drawing.Size(172, 21);
            this.datePickerProjectStartDate.TabIndex = 0;
            // 
            // comboBoxCalendar
            // 
            this.comboBoxCalendar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCalendar.Location = new System.Drawing.Point(145, 207);
            this.comboBoxCalendar.Name = "comboBoxCalendar";
            this.comboBoxCalendar.Size = new System.Drawing.Size(300, 21);
            this.comboBoxCalendar.TabIndex = 5;
            // 
            // tabPageSchedule
            // 
            this.tabPageSchedule.Controls.Add(this.comboBoxMaxCost);
            this.tabPageSchedule.Controls.Add(this.labelMaxCostField);
            this.tabPageSchedule.Controls.Add(this.comboBoxTaskMethod);
            this.tabPageSchedule.Controls.Add(this.labelTaskMethod);
            this.tabPageSchedule.Controls.Add(this.cbSat);
            this.tabPageSchedule.Controls.Add(this.cbFri);
            this.tabPageSchedule.Controls.Add(this.cbThu);
            this.tabPageSchedule.Controls.Add(this.cbWed);
            this.tabPageSchedule.Controls.Add(this.cbTue);
            this.tabPageSchedule.Controls.Add(this.cbMon);
            this.tabPageSchedule.Controls.Add(this.cbSun);
            this.tabPageSchedule.Controls.Add(this.labelDefaultWorkingDays);
            this.tabPageSchedule.Controls.Add(this.labelTaskMode);
            this.tabPageSchedule.Controls.Add(this.comboBoxMode);
            this.tabPageSchedule.Controls.Add(this.labelWorkEnteredIn);
            this.tabPageSchedule.Controls.Add(this.labelDurationEnteredIn);
            this.tabPageSchedule.Controls.Add(this.labelTaskType);
            this.tabPageSchedule.Controls.Add(this.upAndDownDaysPerMonth);
            this.tabPageSchedule.Controls.Add(this.labelDaysPerMonth);
            this.tabPageSchedule.Controls.Add(this.upAndDownHoursPerWeek);
            this.tabPageSchedule.Controls.Add(this.labelHoursPerWeek);
            this.tabPageSchedule.Controls.Add(this.upAndDownHoursPerDay);
            this.tabPageSchedule.Controls.Add(this.labelHoursPerDay);
            this.tabPageSchedule.Controls.Add(this.textBoxDefaultEnd);
            this.tabPageSchedule.Controls.Add(this.labelDefaultEnd);
            this.tabPageSchedule.Controls.Add(this.textBoxDefaultStart);
            this.tabPageSchedule.Controls.Add(this.labelDefaultStart);
            this.tabPageSchedule.Controls.Add(this.labelWeekStartsOn);
            this.tabPageSchedule.Controls.Add(this.comboBoxWork);
            this.tabPageSchedule.Controls.Add(this.comboBoxDuration);
            this.tabPageSchedule.Controls.Add(this.comboBoxType);
            this.tabPageSchedule.Controls.Add(this.comboBoxWeekStartsOn);
            this.tabPageSchedule.Location = new System.Drawing.Point(4, 29);
            this.tabPageSchedule.Name = "tabPageSchedule";
            this.tabPageSchedule.Size = new System.Drawing.Size(652, 367);
            this.tabPageSchedule.TabIndex = 2;
            this.tabPageSchedule.Text = "Schedule";
            this.tabPageSchedule.UseVisualStyleBackColor = true;
            // 
            // cbSat
            // 
            this.cbSat.Location = new System.Drawing.Point(175, 331);
            this.cbSat.Name = "cbSat";
            this.cbSat.Size = new System.Drawing.Size(90, 17);
            this.cbSat.TabIndex = 15;
            this.cbSat.Text = "Saturday";
            this.cbSat.UseVisualStyleBackColor = true;
            // 
            // cbFri
            // 
            this.cbFri.Location = new System.Drawing.Point(559, 308);
            this.cbFri.Name = "cbFri";
            this.cbFri.Size = new System.Drawing.Size(90, 17);
            this.cbFri.TabIndex = 14;
            this.cbFri.Text = "Friday";
            this.cbFri.UseVisualStyleBackColor = true;
            // 
            // cbThu
            // 
            this.cbThu.Location = new System.Drawing.Point(463, 308);
            this.cbThu.Name = "cbThu";
            this.cbThu.Size = new System.Drawing.Size(90, 17);
            this.cbThu.TabIndex = 13;
            this.cbThu.Text = "Thursday";
            this.cbThu.UseVisualStyleBackColor = true;
            // 
            // cbWed
            // 
            this.cbWed.Location = new System.Drawing.Point(367, 308);
            this.cbWed.Name = "cbWed";
            this.cbWed.Size = new System.Drawing.Size(90, 17);
            this.cbWed.TabIndex = 12;
            this.cbWed.Text = "Wednesday";
            this.cbWed.UseVisualStyleBackColor = true;
            // 
            // cbTue
            // 
            this.cbTue.Location = new System.Drawing.Point(271, 308);
            this.cbTue.Name = "cbTue";
            this.cbTue.Size = new System.Drawing.Size(90, 17);
            this.cbTue.TabIndex = 11;
            this.cbTue.Text = "Tuesday";
            this.cbTue.UseVisualStyleBackColor = true;
            // 
            // cbMon
            // 
            this.cbMon.Location = new System.Drawing.Point(175, 308);
            this.cbMon.Name = "cbMon";
            this.cbMon.Size = new System.Drawing.Size(90, 17);
            this.cbMon.TabIndex = 10;
            this.cbMon.Text = "Monday";
            this.cbMon.UseVisualStyleBackColor = true;
            // 
            // cbSun
            // 
            this.cbSun.Location = new System.Drawing.Point(271, 331);
            this.cbSun.Name = "cbSun";
            this.cbSun.Size = new System.Drawing.Size(90, 17);
            this.cbSun.TabIndex = 16;
            this.cbSun.Text = "Sunday";
            this.cbSun.UseVisualStyleBackColor = true;
            // 
            // labelDefaultWorkingDays
            // 
            this.labelDefaultWorkingDays.Location = new System.Drawing.Point(23, 309);
            this.labelDefaultWorkingDays.Name = "labelDefaultWorkingDays";
            this.labelDefaultWorkingDays.Size = new System.Drawing.Size(146, 40);
            this.labelDefaultWorkingDays.TabIndex = 85;
            this.labelDefaultWorkingDays.Text = "Default working days:";
            // 
            // labelTaskMode
            // 
            this.labelTaskMode.Location = new System.Drawing.Point(23, 279);
            this.labelTaskMode.Name = "labelTaskMode";
            this.labelTaskMode.Size = new System.Drawing.Size(180, 21);
            this.labelTaskMode.TabIndex = 83;
            this.labelTaskMode.Text = "New tasks created:";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Location = new System.Drawing.Point(209, 276);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(180, 25);
            this.comboBoxMode.TabIndex = 9;
            // 
            // labelWorkEnteredIn
            // 
            this.labelWorkEnteredIn.Location = new System.Drawing.Point(23, 224);
            this.labelWorkEnteredIn.Name = "labelWorkEnteredIn";
            this.labelWorkEnteredIn.Size = new System.Drawing.Size(180, 21);
            this.labelWorkEnteredIn.TabIndex = 81;
            this.labelWorkEnteredIn.Text = "Work is entered in:";
            // 
            // labelDurationEnteredIn
            // 
            this.labelDurationEnteredIn.Location = new System.Drawing.Point(23, 196);
            this.labelDurationEnteredIn.Name = "labelDurationEnteredIn";
            this.labelDurationEnteredIn.Size = new System.Drawing.Size(180, 21);
            this.labelDurationEnteredIn.TabIndex = 79;
            this.labelDurationEnteredIn.Text = "Duration is entered in:";
            // 
            // labelTaskType
            // 
            this.labelTaskType.Location = new System.Drawing.Point(23, 252);
            this.labelTaskType.Name = "labelTaskType";
            this.labelTaskType.Size = new System.Drawing.Size(180, 21);
            this.labelTaskType.TabIndex = 77;
            this.labelTaskType.Text = "Default task type:";
            // 
            // upAndDownDaysPerMonth
            // 
            this.upAndDownDaysPerMonth.Location = new System.Drawing.Point(209, 163);
            this.upAndDownDaysPerMonth.MinimumAmount = 1F;
            this.upAndDownDaysPerMonth.Name = "upAndDownDaysPerMonth";
            this.upAndDownDaysPerMonth.Size = new System.Drawing.Size(69, 21);
            this.upAndDownDaysPerMonth.TabIndex = 5;
            this.upAndDownDaysPerMonth.Amount = 20F;
            // 
            // labelDaysPerMonth
            // 
            this.labelDaysPerMonth.Location = new System.Drawing.Point(23, 163);
            this.labelDaysPerMonth.Name = "labelDaysPerMonth";
            this.labelDaysPerMonth.Size = new System.Drawing.Size(180, 21);
            this.labelDaysPerMonth.TabIndex = 75;
            this.labelDaysPerMonth.Text = "Days per month:";
            this.labelDaysPerMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upAndDownHoursPerWeek
            // 
            this.upAndDownHoursPerWeek.Location = new System.Drawing.Point(209, 135);
            this.upAndDownHoursPerWeek.MaximumAmount = 168F;
            this.upAndDownHoursPerWeek.MinimumAmount = 1F;
            this.upAndDownHoursPerWeek.Name = "upAndDownHoursPerWeek";
            this.upAndDownHoursPerWeek.Size = new System.Drawing.Size(69, 21);
            this.upAndDownHoursPerWeek.TabIndex = 4;
            this.upAndDownHoursPerWeek.Amount = 40F;
            // 
            // labelHoursPerWeek
            // 
            this.labelHoursPerWeek.Location = new System.Drawing.Point(23, 135);
            this.labelHoursPerWeek.Name = "labelHoursPerWeek";
            this.labelHoursPerWeek.Size = new System.Drawing.Size(180, 21);
            this.labelHoursPerWeek.TabIndex = 73;
            this.labelHoursPerWeek.Text = "Hours per week:";
            this.labelHoursPerWeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upAndDownHoursPerDay
            // 
            this.upAndDownHoursPerDay.Location = new System.Drawing.Point(209, 107);
            this.upAndDownHoursPerDay.MaximumAmount = 10000F;
            this.upAndDownHoursPerDay.Name = "upAndDownHoursPerDay";
            this.upAndDownHoursPerDay.Size = new System.Drawing.Size(69, 21);
            this.upAndDownHoursPerDay.TabIndex = 3;
            this.upAndDownHoursPerDay.Amount = 8F;
            // 
            // labelHoursPerDay
            // 
            this.labelHoursPerDay.Location = new System.Drawing.Point(23, 107);
            this.labelHoursPerDay.Name = "labelHoursPerDay";
            this.labelHoursPerDay.Size = new System.Drawing.Size(180, 21);
            this.labelHoursPerDay.TabIndex = 71;
            this.labelHoursPerDay.Text = "Hours per day:";
            this.labelHoursPerDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDefaultEnd
            // 
            this.textBoxDefaultEnd.Location = new System.Drawing.Point(209, 79);
            this.textBoxDefaultEnd.Name = "textBoxDefaultEnd";
            this.textBoxDefaultEnd.Size = new System.Drawing.Size(69, 20);
            this.textBoxDefaultEnd.TabIndex = 2;
            this.textBoxDefaultEnd.Text = "5:00 PM";
            // 
            // labelDefaultEnd
            // 
            this.labelDefaultEnd.Location = new System.Drawing.Point(23, 79);
            this.labelDefaultEnd.Name = "labelDefaultEnd";
            this.labelDefaultEnd.Size = new System.Drawing.Size(180, 21);
            this.labelDefaultEnd.TabIndex = 70;
            this.labelDefaultEnd.Text = "Default end time:";
            this.labelDefaultEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDefaultStart
            // 
            this.textBoxDefaultStart.Location = new System.Drawing.Point(209, 51);
            this.textBoxDefaultStart.Name = "textBoxDefaultStart";
            this.textBoxDefaultStart.Size = new System.Drawing.Size(69, 20);
            this.textBoxDefaultStart.TabIndex = 1;
            this.textBoxDefaultStart.Text = "8:00 AM";
            // 
            // labelDefaultStart
            // 
            this.labelDefaultStart.Location = new System.Drawing.Point(23, 51);
            this.labelDefaultStart.Name = "labelDefaultStart";
            this.labelDefaultStart.Size = new System.Drawing.Size(180, 21);
            this.labelDefaultStart.TabIndex = 69;
            this.labelDefaultStart.Text = "Default start time:";
            this.labelDefaultStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // minutesTimeoutLabel
            // 
            this.minutesTimeoutLabel.AutoSize = true;
            this.minutesTimeoutLabel.Location = new System.Drawing.Point(480, 254);
            this.minutesTimeoutLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.minutesTimeoutLabel.Name = "minutesTimeoutLabel";
            this.minutesTimeoutLabel.Size = new System.Drawing.Size(57, 17);
            this.minutesTimeoutLabel.TabIndex = 84;
            this.minutesTimeoutLabel.Text = "minutes";
            // 
            // customRTcTimeout
            // 
            this.customRTcTimeout.Location = new System.Drawing.Point(410, 252);
            this.customRTcTimeout.Name = "customRTcTimeout";
            this.customRTcTimeout.Size = new System.Drawing.Size(60, 21);
            this.customRTcTimeout.TabIndex = 85;
            this.customRTcTimeout.MinimumAmount = 5F;
            this.customRTcTimeout.MaximumAmount = 120F;
            // 
            // customRTcTimeoutLabel
            // 
            this.customRTcTimeoutLabel.AutoSize = true;
            this.customRTcTimeoutLabel.Location = new System.Drawing.Point(290, 254);
            this.customRTcTimeoutLabel.Name = "customRTcTimeoutLabel";
            this.customRTcTimeoutLabel.Size = new System.Drawing.Size(64, 13);
            // 
            // labelWeekStartsOn
            // 
            this.labelWeekStartsOn.Location = new System.Drawing.Point(23, 23);
            this.labelWeekStartsOn.Name = "labelWeekStartsOn";
            this.labelWeekStartsOn.Size = new System.Drawing.Size(180, 21);
            this.labelWeekStartsOn.TabIndex = 68;
            this.labelWeekStartsOn.Text = "Week starts on:";
            this.labelWeekStartsOn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxWork
            // 
            this.comboBoxWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWork.Location = new System.Drawing.Point(209, 221);
            this.comboBoxWork.Name = "comboBoxWork";
            this.comboBoxWork.Size = new System.Drawing.Size(180, 25);
            this.comboBoxWork.TabIndex = 7;
            // 
            // comboBoxDuration
            // 
            this.comboBoxDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDuration.Location = new System.Drawing.Point(209, 193);
            this.comboBoxDuration.Name = "comboBoxDuration";
            this.comboBoxDuration.Size = new System.Drawing.Size(180, 25);
            this.comboBoxDuration.TabIndex = 6;
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Location = new System.Drawing.Point(209, 249);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(180, 25);
            this.comboBoxType.TabIndex = 8;
            // 
            // comboBoxWeekStartsOn
            // 
            this.comboBoxWeekStartsOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekStartsOn.Location = new System.Drawing.Point(209, 23);
            this.comboBoxWeekStartsOn.Name = "comboBoxWeekStartsOn";
            this.comboBoxWeekStartsOn.Size = new System.Drawing.Size(180, 25);
            this.comboBoxWeekStartsOn.TabIndex = 0;
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.checkBoxCheckSpelling);
            this.tabPageAdvanced.Controls.Add(this.minutesTimeoutLabel);
            this.tabPageAdvanced.Controls.Add(this.customRTcTimeout);
            this.tabPageAdvanced.Controls.Add(this.customRTcTimeoutLabel);
            this.tabPageAdvanced.Controls.Add(this.checkBoxShowProjectSummary);
            this.tabPageAdvanced.Controls.Add(this.labelUsername);
            this.tabPageAdvanced.Controls.Add(this.textBoxUsername);
            this.tabPageAdvanced.Controls.Add(this.labelEntries);
            this.tabPageAdvanced.Controls.Add(this.labelFolders);
            this.tabPageAdvanced.Controls.Add(this.upAndDownRecentlyUsed);
            this.tabPageAdvanced.Controls.Add(this.upAndDownRecentlyUsedFolders);
            this.tabPageAdvanced.Controls.Add(this.labelGeneralOptions);
            this.tabPageAdvanced.Controls.Add(this.lineGeneralOptions);
            this.tabPageAdvanced.Controls.Add(this.labelOutlineOptions);
            this.tabPageAdvanced.Controls.Add(this.lineVOutlineOptions);
            this.tabPageAdvanced.Controls.Add(this.labelYears);
            this.tabPageAdvanced.Controls.Add(this.labelDays);
            this.tabPageAdvanced.Controls.Add(this.labelMonths);
            this.tabPageAdvanced.Controls.Add(this.labelHours);
            this.tabPageAdvanced.Controls.Add(this.labelWeeks);
            this.tabPageAdvanced.Controls.Add(this.labelMinutes);
            this.tabPageAdvanced.Controls.Add(this.labelViewOptions);
            this.tabPageAdvanced.Controls.Add(this.lineGViewOptions);
            this.tabPageAdvanced.Controls.Add(this.checkBoxHighlight);
            this.tabPageAdvanced.Controls.Add(this.checkBoxRecentlyUsed);
            this.tabPageAdvanced.Controls.Add(this.checkBoxRecentlyUsedFolders);
            this.tabPageAdvanced.Controls.Add(this.checkBoxOpenLastFile);
            this.tabPageAdvanced.Controls.Add(this.checkBoxShowOutlineSymbol);
            this.tabPageAdvanced.Controls.Add(this.checkBoxShowSummaryTasks);
            this.tabPageAdvanced.Controls.Add(this.checkBoxIndentName);
            this.tabPageAdvanced.Controls.Add(this.checkBoxShowOutlineNumber);
            this.tabPageAdvanced.Controls.Add(this.checkBoxAddSpace);
            this.tabPageAdvanced.Controls.Add(this.comboBoxYears);
            this.tabPageAdvanced.Controls.Add(this.comboBoxDays);
            this.tabPageAdvanced.Controls.Add(this.checkBoxShowErix);
            this.tabPageAdvanced.Controls.Add(this.checkBoxHideOverallocation);
            this.tabPageAdvanced.Controls.Add(this.checkBoxHideScheduleTimeOffHoliday);
            this.tabPageAdvanced.Controls.Add(this.comboBoxMonths);
            this.tabPageAdvanced.Controls.Add(this.comboBoxHours);
            this.tabPageAdvanced.Controls.Add(this.comboBoxWeeks);
            this.tabPageAdvanced.Controls.Add(this.comboBoxMinutes);
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 29);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Size = new System.Drawing.Size(652, 367);
            this.tabPageAdvanced.TabIndex = 3;
            this.tabPageAdvanced.Text = "Advanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // checkBoxCheckSpelling
            // 
            this.checkBoxCheckSpelling.AutoSize = true;
            this.checkBoxCheckSpelling.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxCheckSpelling.Checked = false;
            this.checkBoxCheckSpelling.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxCheckSpelling.Location = new System.Drawing.Point(374, 300);
            this.checkBoxCheckSpelling.Name = "checkBoxCheckSpelling";
            this.checkBoxCheckSpelling.Size = new System.Drawing.Size(101, 16);
            this.checkBoxCheckSpelling.TabIndex = 87;
            this.checkBoxCheckSpelling.Text = "Check Spelling";
            this.checkBoxCheckSpelling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxCheckSpelling.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowProjectSummary
            // 
            this.checkBoxShowProjectSummary.AutoSize = true;
            this.checkBoxShowProjectSummary.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowProjectSummary.Checked = false;
            this.checkBoxShowProjectSummary.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxShowProjectSummary.Location = new System.Drawing.Point(380, 171);
            this.checkBoxShowProjectSummary.Name = "checkBoxShowProjectSummary";
            this.checkBoxShowProjectSummary.Size = new System.Drawing.Size(159, 16);
            this.checkBoxShowProjectSummary.TabIndex = 11;
            this.checkBoxShowProjectSummary.Text = "Show project summary task";
            this.checkBoxShowProjectSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowProjectSummary.UseVisualStyleBackColor = false;
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(29, 324);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(79, 21);
            this.labelUsername.TabIndex = 82;
            this.labelUsername.Text = "User &name:";
            this.labelUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelUsername.Visible = false;
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(114, 325);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(272, 20);
            this.textBoxUsername.TabIndex = 16;
            this.textBoxUsername.Visible = false;
            // 
            // labelEntries
            // 
            this.labelEntries.Location = new System.Drawing.Point(264, 296);
            this.labelEntries.Name = "labelEntries";
            this.labelEntries.Size = new System.Drawing.Size(212, 16);
            this.labelEntries.TabIndex = 79;
            this.labelEntries.Text = "entries";
            this.labelEntries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFolders
            // 
            this.labelFolders.Location = new System.Drawing.Point(264, 320);
            this.labelFolders.Name = "labelFolders";
            this.labelFolders.Size = new System.Drawing.Size(81, 16);
            this.labelFolders.TabIndex = 79;
            this.labelFolders.Text = "folders";
            this.labelFolders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // upAndDownRecentlyUsed
            // 
            this.upAndDownRecentlyUsed.Location = new System.Drawing.Point(220, 296);
            this.upAndDownRecentlyUsed.MaximumAmount = 9F;
            this.upAndDownRecentlyUsed.Name = "upAndDownRecentlyUsed";
            this.upAndDownRecentlyUsed.Size = new System.Drawing.Size(38, 21);
            this.upAndDownRecentlyUsed.TabIndex = 15;
            this.upAndDownRecentlyUsed.Amount = 8F;
            // 
            // upAndDownRecentlyUsedFolders
            // 
            this.upAndDownRecentlyUsedFolders.Location = new System.Drawing.Point(220, 320);
            this.upAndDownRecentlyUsedFolders.MaximumAmount = 9F;
            this.upAndDownRecentlyUsedFolders.Name = "upAndDownRecentlyUsedFolders";
            this.upAndDownRecentlyUsedFolders.Size = new System.Drawing.Size(38, 21);
            this.upAndDownRecentlyUsedFolders.TabIndex = 15;
            this.upAndDownRecentlyUsedFolders.Amount = 9F;
            // 
            // labelGeneralOptions
            // 
            this.labelGeneralOptions.AutoSize = true;
            this.labelGeneralOptions.Location = new System.Drawing.Point(18, 225);
            this.labelGeneralOptions.Name = "labelGeneralOptions";
            this.labelGeneralOptions.Size = new System.Drawing.Size(83, 13);
            this.labelGeneralOptions.TabIndex = 74;
            this.labelGeneralOptions.Text = "General Options";
            this.labelGeneralOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineGeneralOptions
            // 
            this.lineGeneralOptions.Location = new System.Drawing.Point(22, 234);
            this.lineGeneralOptions.Name = "lineGeneralOptions";
            this.lineGeneralOptions.Size = new System.Drawing.Size(530, 1);
            this.lineGeneralOptions.TabIndex = 75;
            this.lineGeneralOptions.TabStop = false;
            // 
            // labelOutlineOptions
            // 
            this.labelOutlineOptions.AutoSize = true;
            this.labelOutlineOptions.Location = new System.Drawing.Point(19, 145);
            this.labelOutlineOptions.Name = "labelOutlineOptions";
            this.labelOutlineOptions.Size = new System.Drawing.Size(77, 13);
            this.labelOutlineOptions.TabIndex = 68;
            this.labelOutlineOptions.Text = "Outline options";
            this.labelOutlineOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineVOutlineOptions
            // 
            this.lineVOutlineOptions.Location = new System.Drawing.Point(22, 153);
            this.lineVOutlineOptions.Name = "lineVOutlineOptions";
            this.lineVOutlineOptions.Size = new System.Drawing.Size(530, 1);
            this.lineVOutlineOptions.TabIndex = 69;
            this.lineVOutlineOptions.TabStop = false;
            // 
            // labelYears
            // 
            this.labelYears.AutoSize = true;
            this.labelYears.Location = new System.Drawing.Point(286, 91);
            this.labelYears.Name = "labelYears";
            this.labelYears.Size = new System.Drawing.Size(37, 13);
            this.labelYears.TabIndex = 66;
            this.labelYears.Text = "Years:";
            this.labelYears.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDays
            // 
            this.labelDays.AutoSize = true;
            this.labelDays.Location = new System.Drawing.Point(26, 91);
            this.labelDays.Name = "labelDays";
            this.labelDays.Size = new System.Drawing.Size(34, 13);
            this.labelDays.TabIndex = 65;
            this.labelDays.Text = "Days:";
            this.labelDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMonths
            // 
            this.labelMonths.AutoSize = true;
            this.labelMonths.Location = new System.Drawing.Point(286, 66);
            this.labelMonths.Name = "labelMonths";
            this.labelMonths.Size = new System.Drawing.Size(45, 13);
            this.labelMonths.TabIndex = 64;
            this.labelMonths.Text = "Months:";
            this.labelMonths.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHours
            // 
            this.labelHours.AutoSize = true;
            this.labelHours.Location = new System.Drawing.Point(26, 66);
            this.labelHours.Name = "labelHours";
            this.labelHours.Size = new System.Drawing.Size(38, 13);
            this.labelHours.TabIndex = 63;
            this.labelHours.Text = "Hours:";
            this.labelHours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWeeks
            // 
            this.labelWeeks.AutoSize = true;
            this.labelWeeks.Location = new System.Drawing.Point(286, 40);
            this.labelWeeks.Name = "labelWeeks";
            this.labelWeeks.Size = new System.Drawing.Size(44, 13);
            this.labelWeeks.TabIndex = 58;
            this.labelWeeks.Text = "Weeks:";
            this.labelWeeks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMinutes
            // 
            this.labelMinutes.AutoSize = true;
            this.labelMinutes.Location = new System.Drawing.Point(26, 40);
            this.labelMinutes.Name = "labelMinutes";
            this.labelMinutes.Size = new System.Drawing.Size(47, 13);
            this.labelMinutes.TabIndex = 57;
            this.labelMinutes.Text = "Minutes:";
            this.labelMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelViewOptions
            // 
            this.labelViewOptions.AutoSize = true;
            this.labelViewOptions.Location = new System.Drawing.Point(18, 16);
            this.labelViewOptions.Name = "labelViewOptions";
            this.labelViewOptions.Size = new System.Drawing.Size(132, 13);
            this.labelViewOptions.TabIndex = 53;
            this.labelViewOptions.Text = "View options for time units ";
            this.labelViewOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineGViewOptions
            // 
            this.lineGViewOptions.Location = new System.Drawing.Point(22, 25);
            this.lineGViewOptions.Name = "lineGViewOptions";
            this.lineGViewOptions.Size = new System.Drawing.Size(530, 1);
            this.lineGViewOptions.TabIndex = 54;
            this.lineGViewOptions.TabStop = false;
            // 
            // checkBoxHighlight
            // 
            this.checkBoxHighlight.AutoSize = true;
            this.checkBoxHighlight.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxHighlight.Checked = true;
            this.checkBoxHighlight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHighlight.Location = new System.Drawing.Point(29, 276);
            this.checkBoxHighlight.Name = "checkBoxHighlight";
            this.checkBoxHighlight.Size = new System.Drawing.Size(101, 16);
            this.checkBoxHighlight.TabIndex = 13;
            this.checkBoxHighlight.Text = "Show Highlight";
            this.checkBoxHighlight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxHighlight.UseVisualStyleBackColor = false;
            // 
            // checkBoxRecentlyUsed
            // 
            this.checkBoxRecentlyUsed.AutoSize = true;
            this.checkBoxRecentlyUsed.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxRecentlyUsed.Checked = true;
            this.checkBoxRecentlyUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRecentlyUsed.Location = new System.Drawing.Point(29, 300);
            this.checkBoxRecentlyUsed.Name = "checkBoxRecentlyUsed";
            this.checkBoxRecentlyUsed.Size = new System.Drawing.Size(129, 16);
            this.checkBoxRecentlyUsed.TabIndex = 14;
            this.checkBoxRecentlyUsed.Text = "Recently used file list";
            this.checkBoxRecentlyUsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxRecentlyUsed.UseVisualStyleBackColor = false;
            // 
            // checkBoxRecentlyUsedFolders
            // 
            this.checkBoxRecentlyUsedFolders.AutoSize = true;
            this.checkBoxRecentlyUsedFolders.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxRecentlyUsedFolders.Checked = true;
            this.checkBoxRecentlyUsedFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRecentlyUsedFolders.Location = new System.Drawing.Point(29, 324);
            this.checkBoxRecentlyUsedFolders.Name = "checkBoxRecentlyUsedFolders";
            this.checkBoxRecentlyUsedFolders.Size = new System.Drawing.Size(129, 16);
            this.checkBoxRecentlyUsedFolders.TabIndex = 14;
            this.checkBoxRecentlyUsedFolders.Text = "Recently used folders list";
            this.checkBoxRecentlyUsedFolders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxRecentlyUsedFolders.UseVisualStyleBackColor = false;
            // 
            // checkBoxOpenLastFile
            // 
            this.checkBoxOpenLastFile.AutoSize = true;
            this.checkBoxOpenLastFile.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxOpenLastFile.Checked = false;
            this.checkBoxOpenLastFile.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxOpenLastFile.Location = new System.Drawing.Point(29, 252);
            this.checkBoxOpenLastFile.Name = "checkBoxOpenLastFile";
            this.checkBoxOpenLastFile.Size = new System.Drawing.Size(141, 16);
            this.checkBoxOpenLastFile.TabIndex = 12;
            this.checkBoxOpenLastFile.Text = "Open last file on startup";
            this.checkBoxOpenLastFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxOpenLastFile.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowOutlineSymbol
            // 
            this.checkBoxShowOutlineSymbol.AutoSize = true;
            this.checkBoxShowOutlineSymbol.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowOutlineSymbol.Checked = true;
            this.checkBoxShowOutlineSymbol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowOutlineSymbol.Location = new System.Drawing.Point(220, 171);
            this.checkBoxShowOutlineSymbol.Name = "checkBoxShowOutlineSymbol";
            this.checkBoxShowOutlineSymbol.Size = new System.Drawing.Size(126, 16);
            this.checkBoxShowOutlineSymbol.TabIndex = 9;
            this.checkBoxShowOutlineSymbol.Text = "Show outline symbol";
            this.checkBoxShowOutlineSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowOutlineSymbol.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowSummaryTasks
            // 
            this.checkBoxShowSummaryTasks.AutoSize = true;
            this.checkBoxShowSummaryTasks.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowSummaryTasks.Checked = true;
            this.checkBoxShowSummaryTasks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowSummaryTasks.Location = new System.Drawing.Point(220, 196);
            this.checkBoxShowSummaryTasks.Name = "checkBoxShowSummaryTasks";
            this.checkBoxShowSummaryTasks.Size = new System.Drawing.Size(129, 16);
            this.checkBoxShowSummaryTasks.TabIndex = 10;
            this.checkBoxShowSummaryTasks.Text = "Show summary tasks";
            this.checkBoxShowSummaryTasks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowSummaryTasks.UseVisualStyleBackColor = false;
            // 
            // checkBoxIndentName
            // 
            this.checkBoxIndentName.AutoSize = true;
            this.checkBoxIndentName.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxIndentName.Checked = true;
            this.checkBoxIndentName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIndentName.Location = new System.Drawing.Point(29, 173);
            this.checkBoxIndentName.Name = "checkBoxIndentName";
            this.checkBoxIndentName.Size = new System.Drawing.Size(89, 16);
            this.checkBoxIndentName.TabIndex = 7;
            this.checkBoxIndentName.Text = "Indent name";
            this.checkBoxIndentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxIndentName.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowOutlineNumber
            // 
            this.checkBoxShowOutlineNumber.AutoSize = true;
            this.checkBoxShowOutlineNumber.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowOutlineNumber.Checked = false;
            this.checkBoxShowOutlineNumber.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxShowOutlineNumber.Location = new System.Drawing.Point(29, 196);
            this.checkBoxShowOutlineNumber.Name = "checkBoxShowOutlineNumber";
            this.checkBoxShowOutlineNumber.Size = new System.Drawing.Size(129, 16);
            this.checkBoxShowOutlineNumber.TabIndex = 8;
            this.checkBoxShowOutlineNumber.Text = "Show outline number";
            this.checkBoxShowOutlineNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxShowOutlineNumber.UseVisualStyleBackColor = false;
            // 
            // checkBoxAddSpace
            // 
            this.checkBoxAddSpace.AutoSize = true;
            this.checkBoxAddSpace.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxAddSpace.Checked = true;
            this.checkBoxAddSpace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddSpace.Location = new System.Drawing.Point(29, 118);
            this.checkBoxAddSpace.Name = "checkBoxAddSpace";
            this.checkBoxAddSpace.Size = new System.Drawing.Size(139, 16);
            this.checkBoxAddSpace.TabIndex = 6;
            this.checkBoxAddSpace.Text = "Add space before label";
            this.checkBoxAddSpace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxAddSpace.UseVisualStyleBackColor = false;
            // 
            // comboBoxYears
            // 
            this.comboBoxYears.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxYears.Location = new System.Drawing.Point(374, 91);
            this.comboBoxYears.Name = "comboBoxYears";
            this.comboBoxYears.Size = new System.Drawing.Size(144, 21);
            this.comboBoxYears.TabIndex = 5;
            // 
            // comboBoxDays
            // 
            this.comboBoxDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDays.Location = new System.Drawing.Point(114, 91);
            this.comboBoxDays.Name = "comboBoxDays";
            this.comboBoxDays.Size = new System.Drawing.Size(144, 21);
            this.comboBoxDays.TabIndex = 2;
            // 
            // comboBoxMonths
            // 
            this.comboBoxMonths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonths.Location = new System.Drawing.Point(374, 66);
            this.comboBoxMonths.Name = "comboBoxMonths";
            this.comboBoxMonths.Size = new System.Drawing.Size(144, 21);
            this.comboBoxMonths.TabIndex = 4;
            // 
            // comboBoxHours
            // 
            this.comboBoxHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHours.Location = new System.Drawing.Point(114, 66);
            this.comboBoxHours.Name = "comboBoxHours";
            this.comboBoxHours.Size = new System.Drawing.Size(144, 21);
            this.comboBoxHours.TabIndex = 1;
            // 
            // comboBoxWeeks
            // 
            this.comboBoxWeeks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeeks.Location = new System.Drawing.Point(374, 40);
            this.comboBoxWeeks.Name = "comboBoxWeeks";
            this.comboBoxWeeks.Size = new System.Drawing.Size(144, 21);
            this.comboBoxWeeks.TabIndex = 3;
            // 
            // comboBoxMinutes
            // 
            this.comboBoxMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinutes.Location = new System.Drawing.Point(114, 40);
            this.comboBoxMinutes.Name = "comboBoxMinutes";
            this.comboBoxMinutes.Size = new System.Drawing.Size(144, 21);
            this.comboBoxMinutes.TabIndex = 0;
            // 
            // tabPageRiskMng
            // 
            this.tabPageRiskMng.Controls.Add(this.gridPanelRiskLevels);
            this.tabPageRiskMng.Controls.Add(this.comboBoxOutlineFields);
            this.tabPageRiskMng.Controls.Add(this.labelRiskField);
            this.tabPageRiskMng.Controls.Add(this.checkBoxRiskMng);
            this.tabPageRiskMng.Location = new System.Drawing.Point(4, 29);
            this.tabPageRiskMng.Name = "tabRiskManagement";
            this.tabPageRiskMng.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRiskMng.Size = new System.Drawing.Size(652, 367);
            this.tabPageRiskMng.TabIndex = 4;
            this.tabPageRiskMng.Text = "Risk Management";
            this.tabPageRiskMng.UseVisualStyleBackColor = true;
            // 
            // comboBoxOutlineFields
            // 
            this.comboBoxOutlineFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutlineFields.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.comboBoxOutlineFields.Location = new System.Drawing.Point(146, 41);
            this.comboBoxOutlineFields.Name = "comboBoxOutlineFields";
            this.comboBoxOutlineFields.Size = new System.Drawing.Size(360, 21);
            this.comboBoxOutlineFields.TabIndex = 56;
            // 
            // gridPanelRiskLevels
            // 
            this.gridPanelRiskLevels.ColumnKey = 0;
            this.gridPanelRiskLevels.Header = null;
            this.gridPanelRiskLevels.Items = null;
            this.gridPanelRiskLevels.Location = new System.Drawing.Point(146, 68);
            this.gridPanelRiskLevels.Name = "gridPanelRiskLevels";
            this.gridPanelRiskLevels.RowMaxCount = 0;
            ((Controls.GridPanel.GridPanel)this.gridPanelRiskLevels).SelectedCell = "";
            this.gridPanelRiskLevels.SelectedCellPoint = new System.Drawing.Point(0, 0);
            this.gridPanelRiskLevels.SelectedHeader = 0;
            this.gridPanelRiskLevels.SelectedIndex = 0;
            this.gridPanelRiskLevels.Size = new System.Drawing.Size(360, 288);
            this.gridPanelRiskLevels.TabIndex = 5;
            this.gridPanelRiskLevels.TabStop = true;
            this.gridPanelRiskLevels.VisibleRows = 0;
            // 
            // labelEnableRiskMng
            // 
            this.labelRiskField.Location = new System.Drawing.Point(15, 44);
            this.labelRiskField.Name = "labelEnableRiskMng";
            this.labelRiskField.Size = new System.Drawing.Size(125, 13);
            this.labelRiskField.TabIndex = 2;
            this.labelRiskField.Text = "Risk field:";
            // 
            // checkBoxRiskMng
            // 
            this.checkBoxRiskMng.AutoSize = true;
            this.checkBoxRiskMng.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxRiskMng.Checked = false;
            this.checkBoxRiskMng.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxRiskMng.Location = new System.Drawing.Point(18, 18);
            this.checkBoxRiskMng.Name = "checkBoxRiskMng";
            this.checkBoxRiskMng.Size = new System.Drawing.Size(152, 16);
            this.checkBoxRiskMng.TabIndex = 0;
            this.checkBoxRiskMng.Text = "Enable Risk Management";
            this.checkBoxRiskMng.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxRiskMng.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(613, 460);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(10, 460);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 2;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(518, 460);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // tabPageUsageData
            // 
            this.tabPageUsageData.Controls.Add(this.buttonBrowseLocalLogsFile);
            this.tabPageUsageData.Controls.Add(this.labelLocalLogsFile);
            this.tabPageUsageData.Controls.Add(this.tbLocalLogsFilePath);
            this.tabPageUsageData.Controls.Add(this.checkBoxLocalLogs);
            this.tabPageUsageData.Controls.Add(this.labelTroubleshooting);
            this.tabPageUsageData.Controls.Add(this.horizontalLineLocalLogs);
            this.tabPageUsageData.Controls.Add(this.lblMoreInformation);
            this.tabPageUsageData.Controls.Add(this.lblPrivacyPolicy);
            this.tabPageUsageData.Controls.Add(this.lblErrorReportsDetails);
			this.tabPageUsageData.Controls.Add(this.lblAnalyticsDataDetails);
            this.tabPageUsageData.Controls.Add(this.lblHelpUsImprove);
            this.tabPageUsageData.Controls.Add(this.horizontalLine2);
            this.tabPageUsageData.Controls.Add(this.cbAnalyticsData);
            this.tabPageUsageData.Controls.Add(this.cbErrorReports);
            this.tabPageUsageData.Location = new System.Drawing.Point(4, 29);
            this.tabPageUsageData.Name = "tabUsageData";
            this.tabPageUsageData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUsageData.Size = new System.Drawing.Size(652, 367);
            this.tabPageUsageData.TabIndex = 5;
            this.tabPageUsageData.Text = "Usage Data";
            this.tabPageUsageData.UseVisualStyleBackColor = true;
            // 
            // buttonBrowseLocalLogsFile
            // 
            this.buttonBrowseLocalLogsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonBrowseLocalLogsFile.Location = new System.Drawing.Point(471, 240);
            this.buttonBrowseLocalLogsFile.Name = "buttonBrowseLocalLogsFile";
            this.buttonBrowseLocalLogsFile.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseLocalLogsFile.TabIndex = 99;
            this.buttonBrowseLocalLogsFile.Text = "Browse";
            this.buttonBrowseLocalLogsFile.UseVisualStyleBackColor = true;
            this.buttonBrowseLocalLogsFile.Click += new System.EventHandler(this.buttonBrowseLocalLogsFile_Click);
            // 
            // labelLocalLogsFile
            // 
            this.labelLocalLogsFile.AutoSize = true;
            this.labelLocalLogsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelLocalLogsFile.Location = new System.Drawing.Point(40, 222);
            this.labelLocalLogsFile.Name = "labelLocalLogsFile";
            this.labelLocalLogsFile.Size = new System.Drawing.Size(81, 13);
            this.labelLocalLogsFile.TabIndex = 98;
            this.labelLocalLogsFile.Text = "Local Logs File:";
            // 
            // tbLocalLogsFilePath
            // 
            this.tbLocalLogsFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.tbLocalLogsFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLocalLogsFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tbLocalLogsFilePath.Location = new System.Drawing.Point(42, 243);
            this.tbLocalLogsFilePath.Name = "tbLocalLogsFilePath";
            this.tbLocalLogsFilePath.Size = new System.Drawing.Size(423, 20);
            this.tbLocalLogsFilePath.TabIndex = 97;
            // 
            // checkBoxLocalLogs
            // 
            this.checkBoxLocalLogs.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxLocalLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLocalLogs.Location = new System.Drawing.Point(43, 202);
            this.checkBoxLocalLogs.Name = "checkBoxLocalLogs";
            this.checkBoxLocalLogs.Size = new System.Drawing.Size(503, 17);
            this.checkBoxLocalLogs.TabIndex = 96;
            this.checkBoxLocalLogs.Text = "Enable Local Logs";
            this.checkBoxLocalLogs.UseVisualStyleBackColor = true;
            this.checkBoxLocalLogs.CheckedChanged += new System.EventHandler(this.checkBoxLocalLogs_CheckedChanged);
            // 
            // labelTroubleshooting
            // 
            this.labelTroubleshooting.AutoSize = true;
            this.labelTroubleshooting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelTroubleshooting.Location = new System.Drawing.Point(28, 172);
            this.labelTroubleshooting.Name = "labelTroubleshooting";
            this.labelTroubleshooting.Size = new System.Drawing.Size(86, 13);
            this.labelTroubleshooting.TabIndex = 95;
            this.labelTroubleshooting.Text = "Troubleshooting:";
            this.labelTroubleshooting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // horizontalLineLocalLogs
            // 
            this.horizontalLineLocalLogs.Location = new System.Drawing.Point(31, 180);
            this.horizontalLineLocalLogs.Name = "horizontalLineLocalLogs";
            this.horizontalLineLocalLogs.Size = new System.Drawing.Size(530, 1);
            this.horizontalLineLocalLogs.TabIndex = 91;
            // 
            // cbAnalyticsData
            // 
            this.cbAnalyticsData.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbAnalyticsData.Checked = false;
            this.cbAnalyticsData.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.cbAnalyticsData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAnalyticsData.Location = new System.Drawing.Point(42, 93);
            this.cbAnalyticsData.Name = "cbAnalyticsData";
            this.cbAnalyticsData.Size = new System.Drawing.Size(200, 16);
            this.cbAnalyticsData.TabIndex = 88;
            this.cbAnalyticsData.Text = "Analytics Data";
            this.cbAnalyticsData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbAnalyticsData.UseVisualStyleBackColor = false;
            // 
            // cbErrorReports
            // 
            this.cbErrorReports.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbErrorReports.Checked = false;
            this.cbErrorReports.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.cbErrorReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbErrorReports.Location = new System.Drawing.Point(42, 41);
            this.cbErrorReports.Name = "cbErrorReports";
            this.cbErrorReports.Size = new System.Drawing.Size(200, 16);
            this.cbErrorReports.TabIndex = 87;
            this.cbErrorReports.Text = "Error Reports";
            this.cbErrorReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbErrorReports.UseVisualStyleBackColor = false;
            // 
            // lblHelpUsImprove
            // 
            this.lblHelpUsImprove.AutoSize = true;
            this.lblHelpUsImprove.Location = new System.Drawing.Point(28, 14);
            this.lblHelpUsImprove.Name = "lblHelpUsImprove";
            this.lblHelpUsImprove.Size = new System.Drawing.Size(285, 13);
            this.lblHelpUsImprove.TabIndex = 89;
            this.lblHelpUsImprove.Text = "Help us improve Project Plan 365 by automatically sending:";
            this.lblHelpUsImprove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // horizontalLine2
            // 
            this.horizontalLine2.Location = new System.Drawing.Point(31, 22);
            this.horizontalLine2.Name = "horizontalLine2";
            this.horizontalLine2.Size = new System.Drawing.Size(530, 1);
            this.horizontalLine2.TabIndex = 90;
            this.horizontalLine2.TabStop = false;
            // 
            // lblErrorReportsDetails
            // 
            this.lblErrorReportsDetails.AutoSize = true;
            this.lblErrorReportsDetails.Location = new System.Drawing.Point(40, 60);
            this.lblErrorReportsDetails.Name = "lblErrorReportsDetails";
            this.lblErrorReportsDetails.Size = new System.Drawing.Size(360, 13);
            this.lblErrorReportsDetails.TabIndex = 91;
            this.lblErrorReportsDetails.Text = "Send anonymous error reports that may help us analyze and resolve issues.";
            // 
            // lblAnalyticsDataDetails
            // 
            this.lblAnalyticsDataDetails.AutoSize = true;
            this.lblAnalyticsDataDetails.Location = new System.Drawing.Point(40, 112);
            this.lblAnalyticsDataDetails.Name = "lblAnalyticsDataDetails";
            this.lblAnalyticsDataDetails.Size = new System.Drawing.Size(431, 13);
			this.lblAnalyticsDataDetails.TabIndex = 92;
            this.lblAnalyticsDataDetails.Text = "Send anonymous usage data that may help us to constantly increase our product's quality.";
            // 
            // lblMoreInformation
            // 
            this.lblMoreInformation.AutoSize = true;
            this.lblMoreInformation.Location = new System.Drawing.Point(107, 333);
            this.lblMoreInformation.Name = "lblMoreInformation";
            this.lblMoreInformation.Size = new System.Drawing.Size(86, 13);
            this.lblMoreInformation.TabIndex = 94;
            this.lblMoreInformation.TabStop = true;
            this.lblMoreInformation.Text = "More Information";
            this.lblMoreInformation.Visible = false;
            // 
            // lblPrivacyPolicy
            // 
            this.lblPrivacyPolicy.AutoSize = true;
            this.lblPrivacyPolicy.Location = new System.Drawing.Point(28, 333);
            this.lblPrivacyPolicy.Name = "lblPrivacyPolicy";
            this.lblPrivacyPolicy.Size = new System.Drawing.Size(73, 13);
            this.lblPrivacyPolicy.TabIndex = 93;
            this.lblPrivacyPolicy.TabStop = true;
            this.lblPrivacyPolicy.Text = "Privacy Policy";
            this.lblPrivacyPolicy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPrivacyPolicy_LinkClicked);
            // 
            // tabPageProtect
            // 
            this.tabPageProtect.Controls.Add(this.allowEditFieldsButton);
            this.tabPageProtect.Controls.Add(this.protectEditingButton);
            this.tabPageProtect.Controls.Add(this.passwordCautionLabel);
            this.tabPageProtect.Controls.Add(this.protectPlanDescriptionLabel);
            this.tabPageProtect.Controls.Add(this.passwordTextBox);
            this.tabPageProtect.Controls.Add(this.passwordLabel);
            this.tabPageProtect.Controls.Add(this.protectEditingLabel);
            this.tabPageProtect.Controls.Add(this.hHorizontalLine2);
            this.tabPageProtect.Controls.Add(this.encryptContentLabel);
            this.tabPageProtect.Controls.Add(this.hHorizontalLine1);
            this.tabPageProtect.Location = new System.Drawing.Point(4, 29);
            this.tabPageProtect.Name = "tabPageProtect";
            this.tabPageProtect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProtect.Size = new System.Drawing.Size(654, 367);
            this.tabPageProtect.TabIndex = 6;
            this.tabPageProtect.Text = "Protect";
            this.tabPageProtect.UseVisualStyleBackColor = true;
            // 
            // encryptContentLabel
            // 
            this.encryptContentLabel.AutoSize = true;
            this.encryptContentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.encryptContentLabel.Location = new System.Drawing.Point(23, 14);
            this.encryptContentLabel.Name = "encryptContentLabel";
            this.encryptContentLabel.Size = new System.Drawing.Size(166, 13);
            this.encryptContentLabel.TabIndex = 55;
            this.encryptContentLabel.Text = "Encrypt the content of this project";
            this.encryptContentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hHorizontalLine1
            // 
            this.hHorizontalLine1.Location = new System.Drawing.Point(27, 22);
            this.hHorizontalLine1.Name = "hHorizontalLine1";
            this.hHorizontalLine1.Size = new System.Drawing.Size(530, 1);
            this.hHorizontalLine1.TabIndex = 56;
            // 
            // protectEditingLabel
            // 
            this.protectEditingLabel.AutoSize = true;
            this.protectEditingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.protectEditingLabel.Location = new System.Drawing.Point(22, 159);
            this.protectEditingLabel.Name = "protectEditingLabel";
            this.protectEditingLabel.Size = new System.Drawing.Size(76, 13);
            this.protectEditingLabel.TabIndex = 57;
            this.protectEditingLabel.Text = "Protect Editing";
            this.protectEditingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hHorizontalLine2
            // 
            this.hHorizontalLine2.Location = new System.Drawing.Point(26, 168);
            this.hHorizontalLine2.Name = "hHorizontalLine2";
            this.hHorizontalLine2.Size = new System.Drawing.Size(530, 1);
            this.hHorizontalLine2.TabIndex = 58;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.passwordLabel.Location = new System.Drawing.Point(42, 55);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(56, 13);
            this.passwordLabel.TabIndex = 59;
            this.passwordLabel.Text = "Password:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.passwordTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.passwordTextBox.Location = new System.Drawing.Point(118, 53);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(310, 20);
            this.passwordTextBox.TabIndex = 60;
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.passwordTextBox.MaxLength = 31;
            // 
            // protectPlanDescriptionLabel
            // 
            this.protectPlanDescriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.protectPlanDescriptionLabel.Location = new System.Drawing.Point(200, 192);
            this.protectPlanDescriptionLabel.Name = "protectPlanDescriptionLabel";
            this.protectPlanDescriptionLabel.Size = new System.Drawing.Size(400, 63);
            this.protectPlanDescriptionLabel.TabIndex = 61;
            this.protectPlanDescriptionLabel.Text = "To prevent other users from accidentally or deliberately changing, moving or delet" +
    "ing data in your project plan, you can lock certain fields and then protect the" +
    " whole project with a password.";
            // 
            // passwordCautionLabel
            // 
            this.passwordCautionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.passwordCautionLabel.Location = new System.Drawing.Point(128, 80);
            this.passwordCautionLabel.Name = "passwordCautionLabel";
            this.passwordCautionLabel.Size = new System.Drawing.Size(310, 63);
            this.passwordCautionLabel.TabIndex = 61;
            this.passwordCautionLabel.Text = "Caution: If you lose or forget the password, it cannot be recovered. It is advisa" +
    "ble to keep a list of passwords and their corresponding document in a safe place" +
    ". (Remember that passwords are case-sensitive.)";
            // 
            // protectEditingButton
            // 
            this.protectEditingButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.protectEditingButton.Location = new System.Drawing.Point(45, 192);
            this.protectEditingButton.Name = "protectEditingButton";
            this.protectEditingButton.AutoEllipsis = true;
            this.protectEditingButton.Size = new System.Drawing.Size(164, 23);
            this.protectEditingButton.TabIndex = 62;
            this.protectEditingButton.Text = "Protect Editing";
            this.protectEditingButton.UseVisualStyleBackColor = true;
            // 
            // allowEditFieldsButton
            // 
            this.allowEditFieldsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.allowEditFieldsButton.Location = new System.Drawing.Point(45, 222);
            this.allowEditFieldsButton.Name = "allowEditFieldsButton";
            this.allowEditFieldsButton.AutoEllipsis = true;
            this.allowEditFieldsButton.Size = new System.Drawing.Size(164, 23);
            this.allowEditFieldsButton.TabIndex = 63;
            this.allowEditFieldsButton.Text = "Allow Edit Fields";
            this.allowEditFieldsButton.UseVisualStyleBackColor = true;
            // 
            // protectWarningLabel
            // 
            this.protectWarningLabel.AutoSize = true;
            this.protectWarningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.protectWarningLabel.Location = new System.Drawing.Point(91, 465);
            this.protectWarningLabel.Name = "protectWarningLabel";
            this.protectWarningLabel.Size = new System.Drawing.Size(207, 13);
            this.protectWarningLabel.TabIndex = 58;
            this.protectWarningLabel.Text = "To make a change, unprotect the project. ";
            this.protectWarningLabel.Visible = false;
            // 
            // checkBoxHideScheduleTimeOffHoliday
            // 
            this.checkBoxHideScheduleTimeOffHoliday.AutoSize = true;
            this.checkBoxHideScheduleTimeOffHoliday.BackColor = System.Drawing.SystemColors.Control;
            this.checkBoxHideScheduleTimeOffHoliday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.checkBoxHideScheduleTimeOffHoliday.Location = new System.Drawing.Point(374, 324);
            this.checkBoxHideScheduleTimeOffHoliday.Name = "checkBoxHideScheduleTimeOffHoliday";
            this.checkBoxHideScheduleTimeOffHoliday.Size = new System.Drawing.Size(209, 17);
            this.checkBoxHideScheduleTimeOffHoliday.TabIndex = 89;
            this.checkBoxHideScheduleTimeOffHoliday.Text = "Hide schedule in time-off / holiday alert";
            this.checkBoxHideScheduleTimeOffHoliday.UseVisualStyleBackColor = false;
            // 
            // labelTaskMethod
            // 
            this.labelTaskMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelTaskMethod.Location = new System.Drawing.Point(23, 309);
            this.labelTaskMethod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTaskMethod.Name = "labelTaskMethod";
            this.labelTaskMethod.Size = new System.Drawing.Size(180, 20);
            this.labelTaskMethod.TabIndex = 86;
            this.labelTaskMethod.Text = "Task Status Method:";
            // 
            // comboBoxTaskMethod
            // 
            this.comboBoxTaskMethod.BorderColor = System.Drawing.Color.Black;
            this.comboBoxTaskMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTaskMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxTaskMethod.Location = new System.Drawing.Point(209, 306);
            this.comboBoxTaskMethod.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTaskMethod.Name = "comboBoxTaskMethod";
            this.comboBoxTaskMethod.Size = new System.Drawing.Size(180, 25);
            this.comboBoxTaskMethod.TabIndex = 87;
            this.comboBoxTaskMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelMaxCostField
            // 
            this.labelMaxCostField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelMaxCostField.Location = new System.Drawing.Point(23, 339);
            this.labelMaxCostField.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMaxCostField.Name = "labelMaxCostField";
            this.labelMaxCostField.Size = new System.Drawing.Size(180, 20);
            this.labelMaxCostField.TabIndex = 88;
            this.labelMaxCostField.Text = "Max Cost Field:";
            // 
            // comboBoxMaxCost
            // 
            this.comboBoxMaxCost.BorderColor = System.Drawing.Color.Black;
            this.comboBoxMaxCost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxCost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxMaxCost.Location = new System.Drawing.Point(209, 336);
            this.comboBoxMaxCost.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxMaxCost.Name = "comboBoxMaxCost";
            this.comboBoxMaxCost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxCost.Size = new System.Drawing.Size(180, 25);
            this.comboBoxMaxCost.TabIndex = 89;
            // 
            // OptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.protectWarningLabel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.tabControl);
            this.Name = "OptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Options";
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneralSettings.ResumeLayout(false);
            this.tabPageGeneralSettings.PerformLayout();
            this.tabPageProject.ResumeLayout(false);
            this.tabPageProject.PerformLayout();
            this.tabPageSchedule.ResumeLayout(false);
            this.tabPageSchedule.PerformLayout();
            this.tabPageAdvanced.ResumeLayout(false);
            this.tabPageAdvanced.PerformLayout();
            this.tabPageRiskMng.ResumeLayout(false);
            this.tabPageRiskMng.PerformLayout();
            this.tabPageUsageData.ResumeLayout(false);
            this.tabPageUsageData.PerformLayout();
            this.ResumeLayout(false);
        }

        private HTabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGeneralSettings;
        private HLabel labelAutosave;
        private TalvaDor.HSimpleUpAndDown upDownAutosave;
        private HLabel labelAutosaveAndClose;
        private TalvaDor.HSimpleUpAndDown upDownAutosaveAndClose;
        private HLabel labelGeneral;
        private HHorizontalLine horizontalLine1;
        private TalvaDor.HCheckBox checkBoxAutosave;
        private TalvaDor.HCheckBox checkBoxAutosaveAndClose;
        private HCheckBox checkBoxGlobalSettings;
        private HCheckBox checkBoxShowMSCalendarView;
        private HCheckBox checkBoxShowErix;
        private HCheckBox checkBoxHideOverallocation;
        private HLabel labelCurrency;
        private HLabel labelCurrencyOptions;
        private TalvaDor.HSimpleUpAndDown upAndDownDecimalDigits;
        private HLabel labelDecimalDigits;
        private HLabel labelPlacement;
        private TalvaDor.HTextBox textBoxSymbol;
        private HLabel labelSymbol;
        private TalvaDor.HHorizontalLine lineVCurrencyOptions;
        private TalvaDor.HComboBox comboBoxCurrency;
        private TalvaDor.HComboBox comboBoxPlacement;
        private HLabel labelDateFormat;
        private TalvaDor.HComboBox comboBoxDateFormat;
        private HLabel labelLanguageDetails;
        private HLabel labelLanguage;
        private TalvaDor.HComboBox comboBoxLanguage;
        private System.Windows.Forms.TabPage tabPageProject;
        private TalvaDor.HLabel labelComments;
        private TalvaDor.HRichTextBox richTextBoxComments;
        private TalvaDor.HTextBox textBoxCompany;
        private TalvaDor.HTextBox textBoxManager;
        private TalvaDor.HLabel labelCompany;
        private TalvaDor.HLabel labelManager;
        private TalvaDor.HButton buttonChangeWorkingTime;
        private TalvaDor.HTextBox textBoxProjectName;
        private TalvaDor.HLabel labelCalendarDetails;
        private TalvaDor.HLabel labelCalendar;
        private TalvaDor.HLabel labelProjectStartDate;
        private TalvaDor.HLabel labelProjectName;
        private HDatePicker datePickerProjectStartDate;
        private TalvaDor.HComboBox comboBoxCalendar;
        private System.Windows.Forms.TabPage tabPageSchedule;
        private TalvaDor.HCheckBox cbSat;
        private TalvaDor.HCheckBox cbFri;
        private TalvaDor.HCheckBox cbThu;
        private TalvaDor.HCheckBox cbWed;
        private TalvaDor.HCheckBox cbTue;
        private TalvaDor.HCheckBox cbMon;
        private TalvaDor.HCheckBox cbSun;
        private TalvaDor.HLabel labelDefaultWorkingDays;
        private TalvaDor.HLabel labelTaskMode;
        private TalvaDor.HComboBox comboBoxMode;
        private TalvaDor.HLabel labelWorkEnteredIn;
        private TalvaDor.HLabel labelDurationEnteredIn;
        private TalvaDor.HLabel labelTaskType;
        private TalvaDor.HSimpleUpAndDown upAndDownDaysPerMonth;
        private TalvaDor.HLabel labelDaysPerMonth;
        private TalvaDor.HSimpleUpAndDown upAndDownHoursPerWeek;
        private TalvaDor.HLabel labelHoursPerWeek;
        private TalvaDor.HSimpleUpAndDown upAndDownHoursPerDay;
        private TalvaDor.HLabel labelHoursPerDay;
        private TalvaDor.HTextBox textBoxDefaultEnd;
        private TalvaDor.HLabel labelDefaultEnd;
        private TalvaDor.HTextBox textBoxDefaultStart;
        private TalvaDor.HLabel labelDefaultStart;
        private TalvaDor.HLabel labelWeekStartsOn;
        private TalvaDor.HComboBox comboBoxWork;
        private TalvaDor.HComboBox comboBoxDuration;
        private TalvaDor.HComboBox comboBoxType;
        private TalvaDor.HComboBox comboBoxWeekStartsOn;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private HCheckBox checkBoxCheckSpelling;
        private HLabel minutesTimeoutLabel;
        private HSimpleUpAndDown customRTcTimeout;
        private HLabel customRTcTimeoutLabel;
        private TalvaDor.HCheckBox checkBoxShowProjectSummary;
        private TalvaDor.HLabel labelUsername;
        private TalvaDor.HTextBox textBoxUsername;
        private TalvaDor.HLabel labelEntries;
        private TalvaDor.HLabel labelFolders;
        private TalvaDor.HSimpleUpAndDown upAndDownRecentlyUsed;
        private TalvaDor.HSimpleUpAndDown upAndDownRecentlyUsedFolders;
        private TalvaDor.HLabel labelGeneralOptions;
        private TalvaDor.HHorizontalLine lineGeneralOptions;
        private TalvaDor.HLabel labelOutlineOptions;
        private TalvaDor.HHorizontalLine lineVOutlineOptions;
        private TalvaDor.HLabel labelYears;
        private TalvaDor.HLabel labelDays;
        private TalvaDor.HLabel labelMonths;
        private TalvaDor.HLabel labelHours;
        private TalvaDor.HLabel labelWeeks;
        private TalvaDor.HLabel labelMinutes;
        private TalvaDor.HLabel labelViewOptions;
        private TalvaDor.HHorizontalLine lineGViewOptions;
        private TalvaDor.HCheckBox checkBoxHighlight;
        private TalvaDor.HCheckBox checkBoxRecentlyUsed;
        private TalvaDor.HCheckBox checkBoxRecentlyUsedFolders;
        private TalvaDor.HCheckBox checkBoxOpenLastFile;
        private HCheckBox checkBoxShowOutlineSymbol;
        private HCheckBox checkBoxShowSummaryTasks;
        private HCheckBox checkBoxIndentName;
        private HCheckBox checkBoxShowOutlineNumber;
        private HCheckBox checkBoxAddSpace;
        private TalvaDor.HComboBox comboBoxYears;
        private TalvaDor.HComboBox comboBoxDays;
        private TalvaDor.HComboBox comboBoxMonths;
        private TalvaDor.HComboBox comboBoxHours;
        private TalvaDor.HComboBox comboBoxWeeks;
        private TalvaDor.HComboBox comboBoxMinutes;
        private System.Windows.Forms.TabPage tabPageRiskMng;
        private TalvaDor.HComboBox comboBoxOutlineFields;
        private Controls.GridPanel.GridPanelRiskLevels gridPanelRiskLevels;
        private TalvaDor.HLabel labelRiskField;
        private TalvaDor.HCheckBox checkBoxRiskMng;
        private TalvaDor.HButton buttonCancel;
        private TalvaDor.HButton buttonHelp;
        private TalvaDor.HButton buttonOK;
        private System.Windows.Forms.TabPage tabPageUsageData;
        private TalvaDor.HCheckBox cbAnalyticsData;
        private TalvaDor.HCheckBox cbErrorReports;
        private TalvaDor.HLabel lblHelpUsImprove;
        private HHorizontalLine horizontalLine2;
        private TalvaDor.HLabel lblErrorReportsDetails;
        private TalvaDor.HLabel lblAnalyticsDataDetails;
        private TalvaDor.HButton buttonBrowseLocalLogsFile;
        private TalvaDor.HLabel labelLocalLogsFile;
        private TalvaDor.HTextBox tbLocalLogsFilePath;
        private TalvaDor.HCheckBox checkBoxLocalLogs;
        private TalvaDor.HLabel labelTroubleshooting;
        private HHorizontalLine horizontalLineLocalLogs;
        private System.Windows.Forms.LinkLabel lblMoreInformation;
        private System.Windows.Forms.LinkLabel lblPrivacyPolicy;
        private System.Windows.Forms.TabPage tabPageProtect;
        private TalvaDor.HLabel encryptContentLabel;
        private TalvaDor.HHorizontalLine hHorizontalLine1;
        private TalvaDor.HLabel protectEditingLabel;
        private TalvaDor.HHorizontalLine hHorizontalLine2;
        private TalvaDor.HLabel passwordLabel;
        private TalvaDor.HTextBox passwordTextBox;
        private TalvaDor.HLabel passwordCautionLabel;
        private TalvaDor.HLabel protectPlanDescriptionLabel;
        private TalvaDor.HButton protectEditingButton;
        private TalvaDor.HButton allowEditFieldsButton;
        private TalvaDor.HLabel protectWarningLabel;
        private TalvaDor.HCheckBox checkBoxHideScheduleTimeOffHoliday;
        private TalvaDor.HLabel labelTaskMethod;
        private TalvaDor.HComboBox comboBoxTaskMethod;
        private TalvaDor.HLabel labelMaxCostField;
        private TalvaDor.HComboBox comboBoxMaxCost;
    }
}
