/*
 * Wizard page with check boxes for tasks, resources and assignments, plus two worksheet options.
 * The constructor copies the model's five flags into the boxes, then wires each box to write its
 * flag back, so the model always matches the page. The wizard uses CanContinueExport to check the
 * choice and UncheckIncludeAssignmentRows to adjust it.
 */
using System;

using Velvario.GalraLix;
using Velvario.GalraLix.Forms;

namespace VelvarioExportToExcelSharedProject
{
    /// <summary>
    /// Wizard page for the kinds of data to export (each gets its mapping page) and the worksheet
    /// options. Every check box writes straight into the export model.
    /// </summary>
    public class ExportToExcelOptionsControl : ImportControl
    {
        private ExportToExcelModel _exportModel;

        public ExportToExcelOptionsControl(ExportToExcelModel exportModel)
        {
            _exportModel = exportModel;
            InitializeComponent();
            tasksCheckBox.Checked = _exportModel.ShouldExportTasks;
            resourcesCheckBox.Checked = _exportModel.ShouldExportResources;
            assignmentsCheckBox.Checked = _exportModel.ShouldExportAssignments;
            includeHeadersCheckBox.Checked = _exportModel.ShouldExportIncludeHeaders;
            includeAssignmentRowsCheckBox.Checked = _exportModel.ShouldExportIncludeAssignmentRows;
            // Handlers are attached after the initial values are set, so loading the page does not
            // write the same values back into the model.
            tasksCheckBox.CheckedChanged += (s, e) => _exportModel.ShouldExportTasks = tasksCheckBox.Checked;
            resourcesCheckBox.CheckedChanged += (s, e) => _exportModel.ShouldExportResources = resourcesCheckBox.Checked;
            assignmentsCheckBox.CheckedChanged += (s, e) => _exportModel.ShouldExportAssignments = assignmentsCheckBox.Checked;
            includeHeadersCheckBox.CheckedChanged += (s, e) => _exportModel.ShouldExportIncludeHeaders = includeHeadersCheckBox.Checked;
            includeAssignmentRowsCheckBox.CheckedChanged += (s, e) => _exportModel.ShouldExportIncludeAssignmentRows = includeAssignmentRowsCheckBox.Checked;
            SetLanguage();
        }

        /// <summary>
        /// At least one kind of data must be chosen.
        /// </summary>
        public bool CanContinueExport()
        {
            // Reads the model flags, not the boxes; with tasks, resources and assignments all off
            // it returns false.
            return _exportModel.ShouldExportTasks || _exportModel.ShouldExportResources || _exportModel.ShouldExportAssignments;
        }

        /// <summary>
        /// Changes only the box; the model flag is written by the CheckedChanged handler attached
        /// in the constructor, not by this method.
        /// </summary>
        public void UncheckIncludeAssignmentRows()
        {
            includeAssignmentRowsCheckBox.Checked = false;
        }

        /// <summary>
        /// Runs after InitializeComponent so the localized captions replace the English defaults;
        /// the tasks, resources and Excel options captions reuse kImportExcel_ keys.
        /// </summary>
        private void SetLanguage()
        {
            typesOfDataLabel.Text = Global.lang.ValueForKey("kExportExcel_DataTypeSection");
            tasksCheckBox.Text = Global.lang.ValueForKey("kImportExcel_Tasks");
            resourcesCheckBox.Text = Global.lang.ValueForKey("kImportExcel_Resources");
            assignmentsCheckBox.Text = Global.lang.ValueForKey("kExportExcel_Assignments");
            excelOptionsLabel.Text = Global.lang.ValueForKey("kImportExcel_ExcelOptions");
            includeHeadersCheckBox.Text = Global.lang.ValueForKey("kExportExcel_IncludeHeaders");
            includeAssignmentRowsCheckBox.Text = Global.lang.ValueForKey("kExportExcel_IncludeAssignmentRows");
        }

        /// <summary>
        /// Rows sit 25 pixels apart from y 40, and a 1-pixel line at y 125 divides the data kinds
        /// from the Excel options. AutoScaleMode Dpi with a 96 base scales the page on high-DPI
        /// screens.
        /// </summary>
        private void InitializeComponent()
        {
            this.typesOfDataLabel = new TalvaDor.HLabel();
            this.tasksCheckBox = new TalvaDor.HCheckBox();
            this.resourcesCheckBox = new TalvaDor.HCheckBox();
            this.assignmentsCheckBox = new TalvaDor.HCheckBox();
            this.horizontalLine = new TalvaDor.HHorizontalLine();
            this.excelOptionsLabel = new TalvaDor.HLabel();
            this.includeHeadersCheckBox = new TalvaDor.HCheckBox();
            this.includeAssignmentRowsCheckBox = new TalvaDor.HCheckBox();
            this.SuspendLayout();
            // 
            // typesOfDataLabel
            // 
            this.typesOfDataLabel.AutoSize = true;
            this.typesOfDataLabel.Location = new System.Drawing.Point(17, 12);
            this.typesOfDataLabel.Name = "typesOfDataLabel";
            this.typesOfDataLabel.Text = "Select the types of data you want to export";
            // 
            // tasksCheckBox
            // 
            this.tasksCheckBox.AutoSize = true;
            this.tasksCheckBox.Location = new System.Drawing.Point(33, 40);
            this.tasksCheckBox.Name = "tasksCheckBox";
            this.tasksCheckBox.Text = "Tasks";
            this.tasksCheckBox.UseVisualStyleBackColor = true;
            // 
            // resourcesCheckBox
            // 
            this.resourcesCheckBox.AutoSize = true;
            this.resourcesCheckBox.Location = new System.Drawing.Point(33, 65);
            this.resourcesCheckBox.Name = "resourcesCheckBox";
            this.resourcesCheckBox.Text = "Resources";
            this.resourcesCheckBox.UseVisualStyleBackColor = true;
            // 
            // assignmentsCheckBox
            // 
            this.assignmentsCheckBox.AutoSize = true;
            this.assignmentsCheckBox.Location = new System.Drawing.Point(33, 90);
            this.assignmentsCheckBox.Name = "assignmentsCheckBox";
            this.assignmentsCheckBox.Text = "Assignments";
            this.assignmentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // horizontalLine
            // 
            this.horizontalLine.Location = new System.Drawing.Point(20, 125);
            this.horizontalLine.Name = "horizontalLine";
            this.horizontalLine.Size = new System.Drawing.Size(531, 1);
            // 
            // excelOptionsLabel
            // 
            this.excelOptionsLabel.AutoSize = true;
            this.excelOptionsLabel.Location = new System.Drawing.Point(17, 140);
            this.excelOptionsLabel.Name = "excelOptionsLabel";
            this.excelOptionsLabel.Text = "Excel options";
            // 
            // includeHeadersCheckBox
            // 
            this.includeHeadersCheckBox.AutoSize = true;
            this.includeHeadersCheckBox.Location = new System.Drawing.Point(33, 168);
            this.includeHeadersCheckBox.Name = "includeHeadersCheckBox";
            this.includeHeadersCheckBox.Text = "Export includes headers";
            this.includeHeadersCheckBox.UseVisualStyleBackColor = true;
            // 
            // includeAssignmentRowsCheckBox
            // 
            this.includeAssignmentRowsCheckBox.AutoSize = true;
            this.includeAssignmentRowsCheckBox.Location = new System.Drawing.Point(33, 193);
            this.includeAssignmentRowsCheckBox.Name = "includeAssignmentRowsCheckBox";
            this.includeAssignmentRowsCheckBox.Text = "Include assignment rows in output";
            this.includeAssignmentRowsCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExportToExcelOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.typesOfDataLabel);
            this.Controls.Add(this.tasksCheckBox);
            this.Controls.Add(this.resourcesCheckBox);
            this.Controls.Add(this.assignmentsCheckBox);
            this.Controls.Add(this.horizontalLine);
            this.Controls.Add(this.excelOptionsLabel);
            this.Controls.Add(this.includeHeadersCheckBox);
            this.Controls.Add(this.includeAssignmentRowsCheckBox);
            this.Name = "ExportToExcelOptionsControl";
            this.Size = new System.Drawing.Size(571, 430);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TalvaDor.HLabel typesOfDataLabel;
        private TalvaDor.HCheckBox tasksCheckBox;
        private TalvaDor.HCheckBox resourcesCheckBox;
        private TalvaDor.HCheckBox assignmentsCheckBox;
        private TalvaDor.HHorizontalLine horizontalLine;
        private TalvaDor.HLabel excelOptionsLabel;
        private TalvaDor.HCheckBox includeHeadersCheckBox;
        private TalvaDor.HCheckBox includeAssignmentRowsCheckBox;
    }
}
