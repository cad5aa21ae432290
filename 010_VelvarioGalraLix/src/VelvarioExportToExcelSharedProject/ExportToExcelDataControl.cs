/*
 * First page of the export wizard. Two radio buttons choose between exporting selected data and
 * exporting with the default mapping, and the choice is written to
 * ExportToExcelModel.ShouldUseDefaultMapping. Each change raises EnableFinishButton or
 * EnableNextButton so the wizard can adjust its buttons. The localized texts replace the layout
 * defaults after the page is built.
 */
using System;

using Velvario.GalraLix;
using Velvario.GalraLix.Forms;

namespace VelvarioExportToExcelSharedProject
{
    /// <summary>
    /// First wizard page: export the data the user selects on the next pages, or everything
    /// with the default mapping. The second choice can finish the wizard at once, so the page
    /// tells the wizard which button to enable.
    /// </summary>
    public class ExportToExcelDataControl : ImportControl
    {
        private ExportToExcelModel _exportModel;

        public event Action EnableFinishButton;
        public event Action EnableNextButton;

        public ExportToExcelDataControl(ExportToExcelModel exportModel)
        {
            _exportModel = exportModel;
            InitializeComponent();
            selectedDataRadioButton.Checked = !_exportModel.ShouldUseDefaultMapping;
            defaultMappingRadioButton.Checked = _exportModel.ShouldUseDefaultMapping;
            // Subscribed only after the initial Checked values are set, so building the page
            // neither writes the model nor raises either event.
            defaultMappingRadioButton.CheckedChanged += DefaultMappingRadioButton_CheckedChanged;
            SetLanguage();
        }

        private void DefaultMappingRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only defaultMappingRadioButton is watched: its Checked value alone sets the model
            // flag and decides which event fires. An event with no subscribers is skipped by the
            // null-conditional call.
            _exportModel.ShouldUseDefaultMapping = defaultMappingRadioButton.Checked;
            if (defaultMappingRadioButton.Checked)
            {
                EnableFinishButton?.Invoke();
            }
            else
            {
                EnableNextButton?.Invoke();
            }
        }

        /// <summary>
        /// Runs after InitializeComponent, so these localized texts replace the English defaults
        /// written there.
        /// </summary>
        private void SetLanguage()
        {
            dataLabel.Text = Global.lang.ValueForKey("kExportExcel_DataDescription");
            selectedDataRadioButton.Text = Global.lang.ValueForKey("kExportExcel_SelectedData");
            defaultMappingRadioButton.Text = Global.lang.ValueForKey("kExportExcel_DefaultMapping");
        }

        private void InitializeComponent()
        {
            this.dataLabel = new TalvaDor.HLabel();
            this.selectedDataRadioButton = new TalvaDor.HRadioButton();
            this.defaultMappingRadioButton = new TalvaDor.HRadioButton();
            this.SuspendLayout();
            // 
            // dataLabel
            // 
            this.dataLabel.AutoSize = true;
            this.dataLabel.Location = new System.Drawing.Point(17, 12);
            this.dataLabel.Name = "dataLabel";
            this.dataLabel.Text = "Which data do you want to export?";
            // 
            // selectedDataRadioButton
            // 
            this.selectedDataRadioButton.AutoSize = true;
            this.selectedDataRadioButton.Location = new System.Drawing.Point(33, 40);
            this.selectedDataRadioButton.Name = "selectedDataRadioButton";
            this.selectedDataRadioButton.Text = "Selected data";
            this.selectedDataRadioButton.UseVisualStyleBackColor = true;
            // 
            // defaultMappingRadioButton
            // 
            this.defaultMappingRadioButton.AutoSize = true;
            this.defaultMappingRadioButton.Location = new System.Drawing.Point(33, 65);
            this.defaultMappingRadioButton.Name = "defaultMappingRadioButton";
            this.defaultMappingRadioButton.Text = "All tasks, resources and assignments with all their fields";
            this.defaultMappingRadioButton.UseVisualStyleBackColor = true;
            // 
            // ExportToExcelDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dataLabel);
            this.Controls.Add(this.selectedDataRadioButton);
            this.Controls.Add(this.defaultMappingRadioButton);
            this.Name = "ExportToExcelDataControl";
            this.Size = new System.Drawing.Size(571, 430);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TalvaDor.HLabel dataLabel;
        private TalvaDor.HRadioButton selectedDataRadioButton;
        private TalvaDor.HRadioButton defaultMappingRadioButton;
    }
}
