/*
 * Runs a multi-page wizard that gathers export settings for a project file and then writes them to
 * an Excel file. One ExportToExcelModel instance is handed to every page control, so choices made
 * on any page build up in it and are read by the final export. Navigation uses two stacks: Next
 * pushes the shown page onto the back stack and pops the upcoming page, and Back does the reverse.
 * The panel holds only the page being shown. Finish validates the shown page, closes the dialog,
 * copies sheet names and column choices into the model, asks for interactive filter values and
 * runs ExportToExcelProcess.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using EltaVo;
using TalvaDor;
using ValdeTra.Mpp;
using VelvarioExportToExcelSharedProject;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.Forms;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.src.Forms.ExportToExcelWizard
{
    public partial class ExportToExcelDialog : Form
    {
        /// <summary>
        /// Pages still ahead of the current one, with the page Next will show on top; at the start
        /// it holds only the options page.
        /// </summary>
        private Stack<ImportControl> _viewsStackForNext = new Stack<ImportControl>();
        /// <summary>
        /// Pages already passed, with the most recent on top; Back pops from here, and the Back
        /// button is disabled whenever this stack is empty.
        /// </summary>
        private Stack<ImportControl> _viewsStackForBack = new Stack<ImportControl>();

        private ExportToExcelDataControl _exportDataControl;
        private ExportToExcelOptionsControl _exportOptionsControl;
        /// <summary>
        /// Mapping pages stay null until the options page is left with that record type selected,
        /// and are then reused for the life of the dialog so their edits survive navigation; the
        /// null checks in SetDestinationSheetNames and GetGridItems depend on this.
        /// </summary>
        private ExportToExcelMappingControl _exportTasksMappingControl;
        private ExportToExcelMappingControl _exportResourcesMappingControl;
        private ExportToExcelMappingControl _exportAssignmentsMappingControl;

        private ExportToExcelProcess _exportToExcelProcess;
        /// <summary>
        /// This single instance is shared by reference with every page control, so a page writes
        /// its settings here rather than returning them.
        /// </summary>
        private ExportToExcelModel _exportToExcelModel;
        private String _excelPath;

        private MPPFile _file;

        public ExportToExcelDialog(String path, MPPFile file)
        {
            // Reports the dialog under its runtime type name once the form loads, not at
            // construction.
            Load += (s, e) => Tracking.Track_DialogOpened(this.GetType().Name);
            _excelPath = path;
            _file = file;
            _exportToExcelModel = new ExportToExcelModel();
            _exportToExcelModel.PathForExportedFile = path;

            //set true as default
            _exportToExcelModel.ShouldExportIncludeHeaders = true;

            // InitializeComponent must run before pages are added and button texts are set,
            // because those steps use controlsPanel and the buttons it creates.
            this.InitializeComponent();
            this.AddExportControlsToDialog();
            this.SetLanguage();

            this.CenterToScreen();
        }

        /// <summary>
        /// The data page is shown first and the options page is queued as the only upcoming page;
        /// mapping pages are queued later by AddExportControlsToStack.
        /// </summary>
        private void AddExportControlsToDialog()
        {
            this.CreateExportControls();
            this.AddControlToControlPanel(_exportDataControl);
            _viewsStackForNext.Push(_exportOptionsControl);
        }

        private void CreateExportControls()
        {
            this.CreateExportDataControl();
            this.CreateExportOptionsControl();
        }

        private void CreateExportDataControl()
        {
            _exportDataControl = new ExportToExcelDataControl(_exportToExcelModel);
            _exportDataControl.Location = new System.Drawing.Point(0, 0);
            // The data page uses these two events to decide whether the wizard may finish at once
            // or must go on, and each handler sets Finish and Next to opposite states.
            _exportDataControl.EnableFinishButton += () =>
            {
                finishButton.Enabled = true;
                nextButton.Enabled = false;
            };
            _exportDataControl.EnableNextButton += () =>
            {
                finishButton.Enabled = false;
                nextButton.Enabled = true;
            };
            _exportDataControl.ControlTitle = Global.lang.ValueForKey("kExportExcel_Data");
        }

        private void CreateExportOptionsControl()
        {
            _exportOptionsControl = new ExportToExcelOptionsControl(_exportToExcelModel);
            _exportOptionsControl.Location = new System.Drawing.Point(0, 0);
            _exportOptionsControl.ControlTitle = Global.lang.ValueForKey("kExportExcel_Options");
        }

        /// <summary>
        /// Each mapping page is bound to the project file, one record type and the shared model.
        /// </summary>
        private void CreateExportTasksMappingControls()
        {
            _exportTasksMappingControl = new ExportToExcelMappingControl(_file, ExportToExcelMappingType.Tasks, _exportToExcelModel);
            _exportTasksMappingControl.Location = new System.Drawing.Point(0, 0);
            _exportTasksMappingControl.ControlTitle = Global.lang.ValueForKey("kExportExcel_TasksMapping");
        }

        private void CreateExportResourcesMappingControl()
        {
            _exportResourcesMappingControl = new ExportToExcelMappingControl(_file, ExportToExcelMappingType.Resources, _exportToExcelModel);
            _exportResourcesMappingControl.Location = new System.Drawing.Point(0, 0);
            _exportResourcesMappingControl.ControlTitle = Global.lang.ValueForKey("kExportExcel_ResourcesMapping");
        }

        private void CreateExportAssignmentsMappingControl()
        {
            _exportAssignmentsMappingControl = new ExportToExcelMappingControl(_file, ExportToExcelMappingType.Assignments, _exportToExcelModel);
            _exportAssignmentsMappingControl.Location = new System.Drawing.Point(0, 0);
            _exportAssignmentsMappingControl.ControlTitle = Global.lang.ValueForKey("kExportExcel_AssignmentsMapping");
        }

        private void SetLanguage()
        {
            this.backButton.Text = Global.lang.ValueForKey("kImportExcel_Back");
            this.nextButton.Text = Global.lang.ValueForKey("kImportExcel_Next");
            this.finishButton.Text = Global.lang.ValueForKey("kImportExcel_Finish");
            this.cancelButton.Text = Global.lang.ValueForKey("kCancel");
            this.helpButton.Text = Global.lang.ValueForKey("kHelp");
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            // The panel only ever holds the shown page, because every add is preceded by a Clear,
            // so index 0 is the current page.
            ImportControl currentControl = (ImportControl)this.controlsPanel.Controls[0];
            _viewsStackForNext.Push(currentControl);
            this.controlsPanel.Controls.Clear();
            ImportControl backControl = _viewsStackForBack.Pop();
            this.AddControlToControlPanel(backControl);

            if (_viewsStackForBack.Count == 0)
            {
                this.backButton.Enabled = false;
            }

            if (_viewsStackForNext.Count != 0)
            {
                this.nextButton.Enabled = true;
            }

            // Finish stays off after going back; only nextButton_Click turns it on again, on
            // reaching the last mapping page.
            this.finishButton.Enabled = false;
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // Validation runs before any stack is changed, so a rejected page stays shown with
            // both stacks untouched.
            if (DisplayMessageIfShouldNotContinueWithExport())
            {
                return;
            }

            ImportControl currentControl = (ImportControl)this.controlsPanel.Controls[0];


            // Leaving the options page rebuilds the upcoming pages from the current choices before
            // the next one is popped.
            if (currentControl is ExportToExcelOptionsControl)
            {
                this.AddExportControlsToStack();
            }

            _viewsStackForBack.Push(currentControl);
            this.controlsPanel.Controls.Clear();
            ImportControl newControl = _viewsStackForNext.Pop();
            this.AddControlToControlPanel(newControl);

            if (_viewsStackForBack.Count != 0)
            {
                this.backButton.Enabled = true;
            }

            // Example: with only tasks selected, the next stack holds one page after the options
            // page; popping it leaves zero, so on the tasks mapping page Next is disabled and
            // Finish enabled.
            if (newControl is ExportToExcelMappingControl && _viewsStackForNext.Count == 0)
            {
                this.nextButton.Enabled = false;
                this.finishButton.Enabled = true;
            }

        }

        /// <summary>
        /// Clearing first drops pages left from an earlier pass, including a mapping page that
        /// backButton_Click pushed back, so the sequence matches only the current choices. Pages
        /// are pushed in reverse because the stack pops the last one first: with all three types
        /// selected, the pages appear as tasks, then resources, then assignments.
        /// </summary>
        private void AddExportControlsToStack()
        {
            _viewsStackForNext.Clear();

            if (_exportToExcelModel.ShouldExportAssignments)
            {
                if (_exportAssignmentsMappingControl == null)
                {
                    this.CreateExportAssignmentsMappingControl();
                }
                _viewsStackForNext.Push(_exportAssignmentsMappingControl);
            }
            if (_exportToExcelModel.ShouldExportResources)
            {
                if (_exportResourcesMappingControl == null)
                {
                    this.CreateExportResourcesMappingControl();
                }
                _viewsStackForNext.Push(_exportResourcesMappingControl);
            }
            if (_exportToExcelModel.ShouldExportTasks)
            {
                if (_exportTasksMappingControl == null)
                {
                    this.CreateExportTasksMappingControls();
                }
                _viewsStackForNext.Push(_exportTasksMappingControl);
            }
        }

        /// <summary>
        /// Returns true after showing an error, which blocks the caller; false lets it go on. The
        /// checks depend on which page is shown: the options page and mapping pages are checked,
        /// and other pages always pass.
        /// </summary>
        private bool DisplayMessageIfShouldNotContinueWithExport()
        {
            if (this.controlsPanel.Controls[0] is ExportToExcelOptionsControl && !_exportOptionsControl.CanContinueExport())
            {
                HMessageBox.Show(this, Global.lang.ValueForKey("kExportExcel_MessageNoFieldMapping"), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            // This confirmation never blocks: declining only turns the option off in both the
            // control and the model, and the wizard still moves on.
            if (this.controlsPanel.Controls[0] is ExportToExcelOptionsControl && _exportToExcelModel.ShouldExportIncludeAssignmentRows)
            {
                IncludeAssignmentsAsRowsForm form = new IncludeAssignmentsAsRowsForm();
                form.ShowDialog();
                if (form.DialogResult != DialogResult.OK)
                {
                    _exportOptionsControl.UncheckIncludeAssignmentRows();
                    _exportToExcelModel.ShouldExportIncludeAssignmentRows = false;
                }
                return false;
            }

            if (this.controlsPanel.Controls[0] is ExportToExcelMappingControl)
            {
                ExportToExcelMappingControl mappingControl = (ExportToExcelMappingControl)this.controlsPanel.Controls[0];

                // The checks run in order and stop at the first failure, so at most one message
                // appears per click.
                if (mappingControl.ShouldDisplayEmptyGridMessage())
                {
                    HMessageBox.Show(this, Global.lang.ValueForKey("kExportExcel_MessageNoFieldMapping"), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }

                if (mappingControl.ShouldDisplayTooManyFieldsMessage())
                {
                    // FieldsCount is substituted into the placeholder of the localized message.
                    String message = String.Format(Global.lang.ValueForKey("kExportExcel_MessageTooManyFields"), mappingControl.FieldsCount);
                    HMessageBox.Show(this, message, Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }

                if (mappingControl.ShouldDisplayEmptyDestinationSheetMessage())
                {
                    String message = Global.lang.ValueForKey("kExportExcel_MessageWorkSheetRequired");
                    HMessageBox.Show(this, message, Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }

            }

            return false;
        }

        private void AddControlToControlPanel(ImportControl control)
        {
            this.controlsPanel.Controls.Add(control);
            // The title becomes the localized wizard name, a dash, and the page title, so it
            // changes with every page switch.
            this.Text = Global.lang.ValueForKey("kExportExcel_Wizard") + " - " + control.ControlTitle;
        }

        private void finishButton_Click(object sender, EventArgs e)
        {
            if (DisplayMessageIfShouldNotContinueWithExport())
            {
                return;
            }

            // The dialog closes before the export work starts; the remaining steps still run and
            // read from the page controls held in the fields.
            Close();

            Cursor.Current = Cursors.WaitCursor;
            // Sheet names and grid columns reach the model only here, so the export uses the
            // values present when Finish was pressed.
            this.SetDestinationSheetNames();
            this.GetGridItems();

            try
            {
                // For an interactive filter the user is asked for its values; cancelling does not
                // stop the export but sets ShouldIgnoreTaskFilter so the filter is skipped.
                if (_exportToExcelModel.TaskFilter != null && _exportToExcelModel.TaskFilter.IsInteractive)
                {
                    if (ControlUtils.ShowDialog(new FilterValues(_exportToExcelModel.TaskFilter, _file), 1f) != DialogResult.OK)
                    {
                        _exportToExcelModel.ShouldIgnoreTaskFilter = true;
                    }
                }
                if (_exportToExcelModel.ResourceFilter != null && _exportToExcelModel.ResourceFilter.IsInteractive)
                {
                    if (ControlUtils.ShowDialog(new FilterValues(_exportToExcelModel.ResourceFilter, _file), 1f) != DialogResult.OK)
                    {
                        _exportToExcelModel.ShouldIgnoreResourceFilter = true;
                    }
                }
                _exportToExcelProcess = new ExportToExcelProcess();
                _exportToExcelProcess.CreateExcel(this._excelPath, this._file, this._exportToExcelModel);
            }
            catch (Exception eee)
            {
                // An exception from the filter prompts or the export is shown to the user instead
                // of propagating, and the cursor is reset afterwards.
                ErrorHandler.ShowException(eee, MessageBoxIcon.Error, MessageBoxButtons.OK, null);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs for each mapping page created in this session; for a page never created, the
        /// model's sheet name is left as it was.
        /// </summary>
        private void SetDestinationSheetNames()
        {
            if (_exportTasksMappingControl != null)
            {
                _exportToExcelModel.TasksSheetName = _exportTasksMappingControl.DestinationSheetName;
            }
            if (_exportResourcesMappingControl != null)
            {
                _exportToExcelModel.ResourcesSheetName = _exportResourcesMappingControl.DestinationSheetName;
            }
            if (_exportAssignmentsMappingControl != null)
            {
                _exportToExcelModel.AssignmentsSheetName = _exportAssignmentsMappingControl.DestinationSheetName;
            }
        }

        private void GetGridItems()
        {
            if (_exportTasksMappingControl != null)
            {
                _exportTasksMappingControl.GetColumnNamesFromGrid();
            }
            if (_exportResourcesMappingControl != null)
            {
                _exportResourcesMappingControl.GetColumnNamesFromGrid();
            }
            if (_exportAssignmentsMappingControl != null)
            {
                _exportAssignmentsMappingControl.GetColumnNamesFromGrid();
            }
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            // Opens the help location that ExternalFunkLinkBuilder returns for this dialog through
            // the operating system shell.
            Process.Start(ExternalFunkLinkBuilder.GetLink(39));
        }
    }
}
