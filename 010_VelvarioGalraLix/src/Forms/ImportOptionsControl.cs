/*
 * Builds the options page of a spreadsheet import: how to import (new or active project), whether
 * weekends are working days, which data types to import, and whether the file has a header row,
 * with a one-row preview of the file's columns. Every control writes straight into the shared
 * import helper's Model, and Valid is recomputed from the task and resource flags. For CSV files
 * it adds delimiter and encoding combo boxes and swaps the two type checkboxes for radio buttons.
 * A delimiter or encoding change reloads the data through the helper, rebuilds the preview, and
 * raises the matching Action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;
using TalvaDor;
using Velvario.GalraLix.Controls.GridPanel;

using VelvarioImportFromExcelCsv;

namespace Velvario.GalraLix.Forms
{
	public class ImportOptionsControl : ImportControl
	{
		public override string ControlTitle { get; set; } = "Import Options";

		private ImportFromExcelCsv _importHelper = null;
        private bool _isForCSV = false;
        private Panel radioButtonsPanel;
        private HRadioButton tasksRadioButton;
        private HRadioButton resourcesRadioButton;
        private Label textDelimiterLabel;
        private HComboBox textDelimiterComboBox;
        private Label fileOriginLabel;
        private HComboBox fileOriginComboBox;
        private List<CsvDelimiter> _csvDelimitersList;
        private List<CsvEncoding> _csvEncodingsList;
        
        /// <summary>
        /// Optional callbacks for the host. Each is invoked only when non-null.
        /// </summary>
        public Action ShouldRefreshNextButton;
        
        public Action HeaderFlagHasChanged;
        public Action TextDelimiterHasChanged;
        public Action FileEncodingHasChanged;
		
		public ImportOptionsControl(ImportFromExcelCsv importHelper)
		{
			// Logs the dialog opening under the runtime type name, so a subclass is tracked under
			// its own name.
			Load += delegate {
				Tracking.Track_DialogOpened(GetType().Name);
			};
			
			_importHelper = importHelper;
            _isForCSV = importHelper.IsCsvFile;
			InitializeComponent();
			
			// The constructor's order matters. The CSV controls must exist before
			// SetInitialControlsState and SetLanguage touch them. The preview header must exist
			// before the first RefreshPreviewPanel. The combo boxes are filled last because
			// selecting index 0 raises SelectedIndexChanged, which reloads the CSV data and
			// refreshes the preview.
			if (_isForCSV)
            {
                SetUiForCsvFile();
            }
			
			SetPreviewPanelProperties();
			SetInitialControlsState();

            if (_isForCSV)
            {
                InitTextDelimiterComboBox();
                InitFileOriginComboBox();
            }
            // Runs last so the localized texts replace the English defaults from the designer and
            // from the CSV setup.
            SetLanguage();
		}
        private void SetLanguage()
        {
            importOptionsLabel.Text = Global.lang.FENVEVEXDictionary["kImportExcel_HowToImport"].ToString();
            newProjectRadioButton.Text = Global.lang.FENVEVEXDictionary["kImportExcel_NewProject"].ToString();
            activeProjectRadioButton.Text = Global.lang.FENVEVEXDictionary["kImportExcel_ActiveProject"].ToString();
            weekendIsWorkingCheckBox.Text = Global.lang.FENVEVEXDictionary["kImportExcel_WeekendDaysWorking"].ToString();
            typesOfDataLabel.Text = Global.lang.FENVEVEXDictionary["kImportExcel_DataTypeSection"].ToString();
            typesOfDataDescriptionLabel.Text = Global.lang.FENVEVEXDictionary["kImportExcel_DataTypeDescription"].ToString();
            tasksCheckBox.Text = Global.lang.FENVEVEXDictionary["kImportExcel_Tasks"].ToString();
            resourcesCheckBox.Text = Global.lang.FENVEVEXDictionary["kImportExcel_Resources"].ToString();
            microsoftExcelOptionsLabel.Text = Global.lang.FENVEVEXDictionary["kImportExcel_ExcelOptions"].ToString();
            fileContainsHeaderCheckBox.Text = Global.lang.FENVEVEXDictionary["kImportExcel_ExcelHasHeaderRow"].ToString();
            ControlTitle = Global.lang.FENVEVEXDictionary["kImportExcel_ImportSubTitleOptions"].ToString();

            // For CSV the Excel-specific option texts set above are overwritten with their CSV
            // equivalents.
            if (_isForCSV)
            {
                tasksRadioButton.Text = Global.lang.FENVEVEXDictionary["kImportExcel_Tasks"].ToString();
                resourcesRadioButton.Text = Global.lang.FENVEVEXDictionary["kImportExcel_Resources"].ToString();
                textDelimiterLabel.Text = Global.lang.FENVEVEXDictionary["kImportExcel_CSVDelimiter"].ToString();
                fileOriginLabel.Text = Global.lang.FENVEVEXDictionary["kImportExcel_CSVEncoding"].ToString();
                microsoftExcelOptionsLabel.Text = Global.lang.FENVEVEXDictionary["kImportExcel_CSVOptions"].ToString();
                fileContainsHeaderCheckBox.Text = Global.lang.FENVEVEXDictionary["kImportExcel_CSVHasHeaderRow"].ToString();
            }
            
        }
		
		/// <summary>
		/// The designer leaves Header and Items null, so these objects are created here before any
		/// refresh uses Header.Columns. The vertical scroll bar is hidden and zeroed because
		/// RowMaxCount limits the preview to a single row.
		/// </summary>
		private void SetPreviewPanelProperties()
		{
		    previewGridPanel.RowMaxCount = 1;
		    previewGridPanel.vScrollBar.Visible = false;
            previewGridPanel.vScrollBar.Maximum = 0;
            previewGridPanel.vScrollBar.Value = 0;
		    previewGridPanel.Header = new Header(30);
            previewGridPanel.Header.Format = new System.Drawing.StringFormat() {Alignment = System.Drawing.StringAlignment.Center};
            previewGridPanel.SelectedHeader = 0;
            previewGridPanel.Items = new InfoItems();
		}

        /// <summary>
        /// InitTextDelimiterControls must run before InitFileOriginControls, which positions itself
        /// from the delimiter label. Both must run before the checkbox is moved. The delimiter row
        /// takes the header checkbox's original spot (Y 285) and the encoding row sits 30 below
        /// (315). That pushes the checkbox to 345 and the preview panel from 313 to 373.
        /// </summary>
        private void SetUiForCsvFile()
        {
            InitTextDelimiterControls();
            InitFileOriginControls();
            InitTaskAndResourceRadioButtons();

            fileContainsHeaderCheckBox.Location = new System.Drawing.Point(fileContainsHeaderCheckBox.Location.X, fileContainsHeaderCheckBox.Location.Y + 60);
            previewPanel.Location = new System.Drawing.Point(previewPanel.Location.X, previewPanel.Location.Y + 60);

            microsoftExcelOptionsLabel.Text = "Text file options";
        }

        private void InitFileOriginControls()
        {
            fileOriginLabel = new Label();
            fileOriginLabel.Text = "File origin:";
            fileOriginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            fileOriginLabel.Size = new System.Drawing.Size(110, 13);
            fileOriginLabel.Location = new System.Drawing.Point(textDelimiterLabel.Location.X, textDelimiterLabel.Location.Y + 30);
            importOptionsPanel.Controls.Add(fileOriginLabel);

            fileOriginComboBox = new TalvaDor.HComboBox();
            fileOriginComboBox.Size = new System.Drawing.Size(150, 17);
            fileOriginComboBox.Location = new System.Drawing.Point(fileOriginLabel.Location.X + 110 + 10, fileOriginLabel.Location.Y); // x: label location + its width + distance between them
            fileOriginComboBox.SelectedIndexChanged += new EventHandler(fileOriginComboBox_SelectedIndexChanged);
            importOptionsPanel.Controls.Add(fileOriginComboBox);
        }

        /// <summary>
        /// Items keep the order of _csvEncodingsList, so a combo box index maps directly to a list
        /// entry in the change handler.
        /// </summary>
        private void InitFileOriginComboBox()
        {
            _csvEncodingsList = CsvEncoding.GetAllEncodingValues();
            foreach (CsvEncoding e in _csvEncodingsList)
            {
                fileOriginComboBox.Items.Add(e.StringValue);
            }
            // Moving from no selection to index 0 raises SelectedIndexChanged, which pushes the
            // first encoding into the helper and reloads the file.
            fileOriginComboBox.SelectedIndex = 0;
        }

        private void InitTextDelimiterControls()
        {
            textDelimiterLabel = new Label();
            textDelimiterLabel.Text = "Text delimiter:";
            textDelimiterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            textDelimiterLabel.Size = new System.Drawing.Size(110, 13);
            // The Location is copied before SetUiForCsvFile moves the checkbox, so the label takes
            // the checkbox's old position.
            textDelimiterLabel.Location = fileContainsHeaderCheckBox.Location;
            importOptionsPanel.Controls.Add(textDelimiterLabel);

            textDelimiterComboBox = new TalvaDor.HComboBox();
            textDelimiterComboBox.Size = new System.Drawing.Size(150, 17);
            textDelimiterComboBox.Location = new System.Drawing.Point(textDelimiterLabel.Location.X + 110 + 10 , textDelimiterLabel.Location.Y); // x: label location + its width + distance between them
            textDelimiterComboBox.SelectedIndexChanged += new EventHandler(textDelimiterComboBox_SelectedIndexChanged);
            importOptionsPanel.Controls.Add(textDelimiterComboBox);
        }

        /// <summary>
        /// Same index-to-list pairing as the encoding box. Selecting index 0 applies the first
        /// delimiter and triggers a reload.
        /// </summary>
        private void InitTextDelimiterComboBox()
        {
            _csvDelimitersList = CsvDelimiter.GetAllDelimiterValues();
            foreach (CsvDelimiter d in _csvDelimitersList)
            {
                textDelimiterComboBox.Items.Add(d.StringValue);
            }
            textDelimiterComboBox.SelectedIndex = 0;
        }

        private void textDelimiterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order: set the delimiter, re-read the file with it, rebuild the preview from the new
            // columns, then notify listeners.
            _importHelper.CsvDelimiterRepresentation = _csvDelimitersList[textDelimiterComboBox.SelectedIndex].InternalRepresentation;
            _importHelper.GetDataSetFromCsvFile();
            RefreshPreviewPanel();
            if (TextDelimiterHasChanged != null)
            {
                TextDelimiterHasChanged();
            }
        }

        private void fileOriginComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same sequence as the delimiter handler, but it applies the chosen Encoding before
            // re-reading the file.
            _importHelper.CsvCurrentEncoding = _csvEncodingsList[fileOriginComboBox.SelectedIndex].Encoding;
            _importHelper.GetDataSetFromCsvFile();
            RefreshPreviewPanel();
            if (FileEncodingHasChanged != null)
            {
                FileEncodingHasChanged();
            }
        }

        /// <summary>
        /// The checkboxes stay in the form but are hidden. The radio buttons take their place.
        /// </summary>
        private void InitTaskAndResourceRadioButtons()
        {
            // these checkboxes might still be useful so we only hide
            tasksCheckBox.Visible = false;
            resourcesCheckBox.Visible = false;
            
            // The two radio buttons share this panel, which makes them one mutually exclusive
            // group, so a CSV import picks either tasks or resources.
            radioButtonsPanel = new Panel();
            radioButtonsPanel.Location = tasksCheckBox.Location;
            radioButtonsPanel.Size = new System.Drawing.Size(100,40);
            importOptionsPanel.Controls.Add(radioButtonsPanel);

            tasksRadioButton = new TalvaDor.HRadioButton();
            tasksRadioButton.Location = new System.Drawing.Point(0,0);
            tasksRadioButton.Size = new System.Drawing.Size(90, tasksCheckBox.Size.Height);
            // The checkbox texts are still the designer defaults here. SetLanguage later replaces
            // them with localized texts.
            tasksRadioButton.Text = tasksCheckBox.Text;
            // The same handlers as the checkboxes. Those handlers read the radio buttons or the
            // checkboxes depending on _isForCSV.
            tasksRadioButton.CheckedChanged += new EventHandler(tasksControl_CheckedChanged);
            radioButtonsPanel.Controls.Add(tasksRadioButton);
            
            resourcesRadioButton = new TalvaDor.HRadioButton();
            resourcesRadioButton.Location = new System.Drawing.Point(0,25);
            resourcesRadioButton.Size = new System.Drawing.Size(90, resourcesCheckBox.Size.Height);
            resourcesRadioButton.Text = resourcesCheckBox.Text;
            resourcesRadioButton.CheckedChanged += new EventHandler(resourcesControl_CheckedChanged);
            radioButtonsPanel.Controls.Add(resourcesRadioButton);

        }

        /// <summary>
        /// Rebuilds the header from the helper's current column names, at 80 units per column. The
        /// grid is sized to exactly fit them, so with a ScalingFactor of 1.25 and 5 columns it
        /// becomes 500 by 38 pixels (ceil of 37.5).
        /// </summary>
        private void RefreshPreviewPanel()
        {
            var columnNames = _importHelper.GetHeaderColumnNames();
            
            // to avoid new columns from appending
            previewGridPanel.Header.Columns = new List<GridColumn>();

            foreach (var columnName in columnNames)
            {
                previewGridPanel.AddColumn(new GridColumn(80, columnName));
            }

            var scaleFactorWidth80 = (int) Math.Ceiling(80 * Global.app.ScalingFactor);
            var scaleFactorHeight = (int) Math.Ceiling(30 * Global.app.ScalingFactor);
            
            // handle the empty space at the right of the preview panel
            previewGridPanel.Size = new System.Drawing.Size(scaleFactorWidth80 * columnNames.Count, scaleFactorHeight);
            
            previewPanel.Refresh();

        }

		/// <summary>
		/// Copies the model into the controls. Any Checked value that differs from the designer
		/// default raises its CheckedChanged handler, which writes back into the model.
		/// </summary>
		private void SetInitialControlsState()
        {
            fileContainsHeaderCheckBox.Checked = _importHelper.Model.HasHeaderRow;
            newProjectRadioButton.Checked = _importHelper.Model.AsNewProject;
            weekendIsWorkingCheckBox.Checked = _importHelper.Model.WeekendsAreWorking;
            tasksCheckBox.Checked = _importHelper.Model.ImportTasks;
            resourcesCheckBox.Checked = _importHelper.Model.ImportResources;

            if (_isForCSV)
            {
                tasksRadioButton.Checked = _importHelper.Model.ImportTasks;
                resourcesRadioButton.Checked = _importHelper.Model.ImportResources;
            }

            // Builds the first preview from whatever the helper has loaded at construction time.
            RefreshPreviewPanel();
        }

		private void newProjectRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			_importHelper.Model.AsNewProject = newProjectRadioButton.Checked;
		}

		private void weekendIsWorkingCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			_importHelper.Model.WeekendsAreWorking = weekendIsWorkingCheckBox.Checked;
		}

		private void tasksControl_CheckedChanged(object sender, EventArgs e)
		{
		    // Shared by tasksCheckBox and tasksRadioButton. The value is taken from whichever
		    // control is active for this file type, not from the sender.
		    _importHelper.Model.ImportTasks = _isForCSV ? tasksRadioButton.Checked : tasksCheckBox.Checked;

			// The page is valid while at least one data type is selected.
			Valid = _importHelper.Model.ImportTasks || _importHelper.Model.ImportResources;
		}

		private void resourcesControl_CheckedChanged(object sender, EventArgs e)
		{
		    // Mirrors the tasks handler for the resources controls.
		    _importHelper.Model.ImportResources = _isForCSV ? resourcesRadioButton.Checked : resourcesCheckBox.Checked;
			
			Valid = _importHelper.Model.ImportTasks || _importHelper.Model.ImportResources;
		}
		
		/// <summary>
		/// Unlike the delimiter and encoding handlers, this one does not reload the file. It
		/// notifies listeners first and then rebuilds the preview from the helper's header column
		/// names.
		/// </summary>
		private void fileContainsHeaderCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			_importHelper.Model.HasHeaderRow = fileContainsHeaderCheckBox.Checked;
            if (HeaderFlagHasChanged != null)
            {
                HeaderFlagHasChanged();
            }
            RefreshPreviewPanel();

            // Valid ends up set to whether at least one data type is selected.
            Valid = true;
            Valid = _importHelper.Model.ImportTasks || _importHelper.Model.ImportResources;

        }
# region Generated Code
		
		private System.ComponentModel.IContainer components;
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when called from Dispose rather than
			// a finalizer.
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.importOptionsPanel = new System.Windows.Forms.Panel();
		    this.previewPanel = new System.Windows.Forms.Panel();
		    this.previewGridPanel = new Velvario.GalraLix.Controls.GridPanel.GridPanel();
		    this.typesOfDataLabel = new TalvaDor.HLabel();
		    this.importOptionsLabel = new TalvaDor.HLabel();
		    this.newProjectRadioButton = new TalvaDor.HRadioButton();
		    this.activeProjectRadioButton = new TalvaDor.HRadioButton();
		    this.fileContainsHeaderCheckBox = new TalvaDor.HCheckBox();
		    this.weekendIsWorkingCheckBox = new TalvaDor.HCheckBox();
		    this.horizontalLine2 = new Velvario.GalraLix.Controls.GridPanel.HorizontalLine();
		    this.typesOfDataDescriptionLabel = new TalvaDor.HLabel();
		    this.horizontalLine1 = new Velvario.GalraLix.Controls.GridPanel.HorizontalLine();
		    this.tasksCheckBox = new TalvaDor.HCheckBox();
		    this.microsoftExcelOptionsLabel = new TalvaDor.HLabel();
		    this.resourcesCheckBox = new TalvaDor.HCheckBox();
		    this.importOptionsPanel.SuspendLayout();
		    this.previewPanel.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // importOptionsPanel
		    // 
		    this.importOptionsPanel.Controls.Add(this.previewPanel);
		    this.importOptionsPanel.Controls.Add(this.typesOfDataLabel);
		    this.importOptionsPanel.Controls.Add(this.importOptionsLabel);
		    this.importOptionsPanel.Controls.Add(this.newProjectRadioButton);
		    this.importOptionsPanel.Controls.Add(this.activeProjectRadioButton);
		    this.importOptionsPanel.Controls.Add(this.fileContainsHeaderCheckBox);
		    this.importOptionsPanel.Controls.Add(this.weekendIsWorkingCheckBox);
		    this.importOptionsPanel.Controls.Add(this.horizontalLine2);
		    this.importOptionsPanel.Controls.Add(this.typesOfDataDescriptionLabel);
		    this.importOptionsPanel.Controls.Add(this.horizontalLine1);
		    this.importOptionsPanel.Controls.Add(this.tasksCheckBox);
		    this.importOptionsPanel.Controls.Add(this.microsoftExcelOptionsLabel);
		    this.importOptionsPanel.Controls.Add(this.resourcesCheckBox);
		    this.importOptionsPanel.Location = new System.Drawing.Point(3, 3);
		    this.importOptionsPanel.Name = "importOptionsPanel";
		    this.importOptionsPanel.Size = new System.Drawing.Size(573, 430);
		    this.importOptionsPanel.TabIndex = 16;
		    // 
		    // previewPanel
		    // 
		    this.previewPanel.AutoScroll = true;
		    this.previewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.previewPanel.Controls.Add(this.previewGridPanel);
		    this.previewPanel.Location = new System.Drawing.Point(40, 313);
		    this.previewPanel.Name = "previewPanel";
		    this.previewPanel.Size = new System.Drawing.Size(473, 51);
		    this.previewPanel.TabIndex = 13;
		    this.AutoSize = true;
		    // 
		    // previewGridPanel
		    // 
		    this.previewGridPanel.AutoScroll = true;
		    this.previewGridPanel.AutoSize = true;
		    this.previewGridPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		    this.previewGridPanel.Header = null;
		    this.previewGridPanel.Items = null;
		    this.previewGridPanel.Location = new System.Drawing.Point(0, 0);
		    this.previewGridPanel.Name = "previewGridPanel";
		    this.previewGridPanel.RowMaxCount = 0;
		    this.previewGridPanel.SelectedCell = "";
		    this.previewGridPanel.SelectedHeader = 1;
		    this.previewGridPanel.SelectedIndex = 0;
		    this.previewGridPanel.Size = new System.Drawing.Size(467, 20);
		    this.previewGridPanel.TabIndex = 12;
		    this.previewGridPanel.VisibleRows = 0;
		    // 
		    // typesOfDataLabel
		    // 
		    this.typesOfDataLabel.AutoSize = true;
		    this.typesOfDataLabel.Location = new System.Drawing.Point(17, 124);
		    this.typesOfDataLabel.Name = "typesOfDataLabel";
		    this.typesOfDataLabel.Size = new System.Drawing.Size(208, 13);
		    this.typesOfDataLabel.TabIndex = 4;
		    this.typesOfDataLabel.Text = "Select the types of data you want to import";
		    // 
		    // importOptionsLabel
		    // 
		    this.importOptionsLabel.AutoSize = true;
		    this.importOptionsLabel.Location = new System.Drawing.Point(14, 12);
		    this.importOptionsLabel.Name = "importOptionsLabel";
		    this.importOptionsLabel.Size = new System.Drawing.Size(174, 13);
		    this.importOptionsLabel.TabIndex = 0;
		    this.importOptionsLabel.Text = "How do you want to import this file?";
		    // 
		    // newProjectRadioButton
		    // 
		    this.newProjectRadioButton.AutoSize = true;
		    this.newProjectRadioButton.Checked = true;
		    this.newProjectRadioButton.Location = new System.Drawing.Point(33, 35);
		    this.newProjectRadioButton.Name = "newProjectRadioButton";
		    this.newProjectRadioButton.Size = new System.Drawing.Size(104, 17);
		    this.newProjectRadioButton.TabIndex = 1;
		    this.newProjectRadioButton.TabStop = true;
		    this.newProjectRadioButton.Text = "As a new project";
		    this.newProjectRadioButton.UseVisualStyleBackColor = true;
		    this.newProjectRadioButton.CheckedChanged += new System.EventHandler(this.newProjectRadioButton_CheckedChanged);
		    // 
		    // activeProjectRadioButton
		    // 
		    this.activeProjectRadioButton.AutoSize = true;
		    this.activeProjectRadioButton.Location = new System.Drawing.Point(33, 62);
		    this.activeProjectRadioButton.Name = "activeProjectRadioButton";
		    this.activeProjectRadioButton.Size = new System.Drawing.Size(201, 17);
		    this.activeProjectRadioButton.TabIndex = 2;
		    this.activeProjectRadioButton.Text = "Append the data to the active project";
		    this.activeProjectRadioButton.UseVisualStyleBackColor = true;
		    // 
		    // fileContainsHeaderCheckBox
		    // 
		    this.fileContainsHeaderCheckBox.AutoSize = true;
		    this.fileContainsHeaderCheckBox.Checked = true;
		    this.fileContainsHeaderCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
		    this.fileContainsHeaderCheckBox.Location = new System.Drawing.Point(40, 285);
		    this.fileContainsHeaderCheckBox.Name = "fileContainsHeaderCheckBox";
		    this.fileContainsHeaderCheckBox.Size = new System.Drawing.Size(167, 17);
		    this.fileContainsHeaderCheckBox.TabIndex = 11;
		    this.fileContainsHeaderCheckBox.Text = "Excel file contains header row";
		    this.fileContainsHeaderCheckBox.UseVisualStyleBackColor = true;
		    this.fileContainsHeaderCheckBox.CheckedChanged += new System.EventHandler(this.fileContainsHeaderCheckBox_CheckedChanged);
		    // 
		    // weekendIsWorkingCheckBox
		    // 
		    this.weekendIsWorkingCheckBox.AutoSize = true;
		    this.weekendIsWorkingCheckBox.Checked = true;
		    this.weekendIsWorkingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
		    this.weekendIsWorkingCheckBox.Location = new System.Drawing.Point(22, 95);
		    this.weekendIsWorkingCheckBox.Name = "weekendIsWorkingCheckBox";
		    this.weekendIsWorkingCheckBox.Size = new System.Drawing.Size(156, 17);
		    this.weekendIsWorkingCheckBox.TabIndex = 3;
		    this.weekendIsWorkingCheckBox.Text = "Weekend days are working";
		    this.weekendIsWorkingCheckBox.UseVisualStyleBackColor = true;
		    this.weekendIsWorkingCheckBox.CheckedChanged += new System.EventHandler(this.weekendIsWorkingCheckBox_CheckedChanged);
		    // 
		    // horizontalLine2
		    // 
		    this.horizontalLine2.Location = new System.Drawing.Point(150, 262);
		    this.horizontalLine2.Name = "horizontalLine2";
		    this.horizontalLine2.Size = new System.Drawing.Size(363, 2);
		    this.horizontalLine2.TabIndex = 10;
		    // 
		    // typesOfDataDescriptionLabel
		    // 
		    this.typesOfDataDescriptionLabel.Location = new System.Drawing.Point(33, 151);
		    this.typesOfDataDescriptionLabel.Name = "typesOfDataDescriptionLabel";
		    this.typesOfDataDescriptionLabel.Size = new System.Drawing.Size(300, 41);
		    this.typesOfDataDescriptionLabel.TabIndex = 5;
		    this.typesOfDataDescriptionLabel.Text = "Select the types of project information you want to map: task information or reso" +
		        "urce information.";
		    // 
		    // horizontalLine1
		    // 
		    this.horizontalLine1.Location = new System.Drawing.Point(234, 131);
		    this.horizontalLine1.Name = "horizontalLine1";
		    this.horizontalLine1.Size = new System.Drawing.Size(274, 2);
		    this.horizontalLine1.TabIndex = 9;
		    // 
		    // tasksCheckBox
		    // 
		    this.tasksCheckBox.AutoSize = true;
		    this.tasksCheckBox.Checked = true;
		    this.tasksCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
		    this.tasksCheckBox.Location = new System.Drawing.Point(37, 193);
		    this.tasksCheckBox.Name = "tasksCheckBox";
		    this.tasksCheckBox.Size = new System.Drawing.Size(55, 17);
		    this.tasksCheckBox.TabIndex = 6;
		    this.tasksCheckBox.Text = "Tasks";
		    this.tasksCheckBox.UseVisualStyleBackColor = true;
		    this.tasksCheckBox.CheckedChanged += new System.EventHandler(this.tasksControl_CheckedChanged);
		    // 
		    // microsoftExcelOptionsLabel
		    // 
		    this.microsoftExcelOptionsLabel.AutoSize = true;
		    this.microsoftExcelOptionsLabel.Location = new System.Drawing.Point(19, 256);
		    this.microsoftExcelOptionsLabel.Name = "microsoftExcelOptionsLabel";
		    this.microsoftExcelOptionsLabel.Size = new System.Drawing.Size(116, 13);
		    this.microsoftExcelOptionsLabel.TabIndex = 8;
		    this.microsoftExcelOptionsLabel.Text = "Microsoft Excel options";
		    // 
		    // resourcesCheckBox
		    // 
		    this.resourcesCheckBox.AutoSize = true;
		    this.resourcesCheckBox.Location = new System.Drawing.Point(37, 218);
		    this.resourcesCheckBox.Name = "resourcesCheckBox";
		    this.resourcesCheckBox.Size = new System.Drawing.Size(77, 17);
		    this.resourcesCheckBox.TabIndex = 7;
		    this.resourcesCheckBox.Text = "Resources";
		    this.resourcesCheckBox.UseVisualStyleBackColor = true;
		    this.resourcesCheckBox.CheckedChanged += new System.EventHandler(this.resourcesControl_CheckedChanged);
		    // 
		    // ImportOptionsControl
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		    this.Controls.Add(this.importOptionsPanel);
		    this.Name = "ImportOptionsControl";
		    this.Size = new System.Drawing.Size(576, 430);
		    this.importOptionsPanel.ResumeLayout(false);
		    this.importOptionsPanel.PerformLayout();
		    this.previewPanel.ResumeLayout(false);
		    this.ResumeLayout(false);
		}
		#endregion
		
		#endregion
		
		/// <summary>
		/// Designer-created controls. Only previewGridPanel's Header and Items are replaced at
		/// runtime, in SetPreviewPanelProperties.
		/// </summary>
		private Panel importOptionsPanel;
		private Panel previewPanel;
		private GridPanel previewGridPanel;
		private HLabel typesOfDataLabel;
		private HLabel importOptionsLabel;
		private HRadioButton newProjectRadioButton;
		private HRadioButton activeProjectRadioButton;
		private HCheckBox fileContainsHeaderCheckBox;
		private HCheckBox weekendIsWorkingCheckBox;
		private HorizontalLine horizontalLine2;
		private HLabel typesOfDataDescriptionLabel;
		private HorizontalLine horizontalLine1;
		private HCheckBox tasksCheckBox;
		private HLabel microsoftExcelOptionsLabel;
		private HCheckBox resourcesCheckBox;
	}
}
