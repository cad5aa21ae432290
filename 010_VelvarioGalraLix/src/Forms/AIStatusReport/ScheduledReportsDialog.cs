/*
 * Shows a report-schedule request for review and lets the user change its name and instructions.
 * The constructor fills the controls from the request. saveButton_Click checks the name, writes
 * the edits into the same request object and sends it through UPSHelper. The dialog closes with OK
 * only when that call returns true; otherwise it stays open. Cancel closes it through the form's
 * CancelButton.
 */
using System;
using System.Windows.Forms;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.src.UPS;
using TalvaDor;
using UPSClient_PCL.src.Models;

namespace Velvario.GalraLix.src.Forms.AIStatusReport
{
    /// <summary>
    /// Schedules an AI status report with the settings of the report it was made from: its
    /// sections, period and length are shown, its name and instructions can be changed. Save
    /// hands the schedule to the account service; the window stays open when the service
    /// refuses it.
    /// </summary>
    public sealed class ScheduledReportsDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel reportNameLabel;
        private HTextBox reportNameTextBox;
        private HLabel settingsLabel;
        private HLabel settingsValueLabel;
        private HLabel instructionsLabel;
        private HTextBox instructionsTextBox;
        private HButton saveButton;
        private HButton cancelButton;
        /// <summary>
        /// This is the caller's own request object and is changed in place on Save. The caller
        /// therefore sees the new name and instructions even when the service refuses the schedule.
        /// </summary>
        private readonly CreateCopilotScheduleSettingsRequest m_Request;

        public ScheduledReportsDialog(CreateCopilotScheduleSettingsRequest request, bool isNewSchedule)
        {
            m_Request = request;
            // Opening is tracked on Load, when the dialog is first shown, not when it is
            // constructed.
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            InitializeComponent();

            // The title key depends on whether the schedule is new.
            Text = Global.app.Lang.ValueForKey(isNewSchedule ? "kScheduledReports_New" : "kScheduledReports");
            reportNameLabel.Text = Global.app.Lang.ValueForKey("kScheduledReports_ReportName");
            settingsLabel.Text = Global.app.Lang.ValueForKey("kScheduledReports_Settings");
            instructionsLabel.Text = Global.app.Lang.ValueForKey("kScheduledReports_Instructions");
            saveButton.Text = Global.app.Lang.ValueForKey("kScheduledReports_Save");
            cancelButton.Text = Global.app.Lang.ValueForKey("kCancel");

            reportNameTextBox.Text = request.ReportName;
            instructionsTextBox.Text = request.AdditionalInstructions;
            // Builds three lines. The first is the sections joined by commas, or an empty line if
            // there are none. The second is the period, with a date range only when either custom
            // date is set. The third is the length. With only a start date the range reads "(start
            // - )", because ?. on the missing date gives null, which concatenates as empty.
            settingsValueLabel.Text = string.Join(Environment.NewLine,
                string.Join(", ", request.SelectedSections ?? new string[0]),
                request.ReportingPeriod + (request.CustomStartDate.HasValue || request.CustomFinishDate.HasValue
                    ? " (" + request.CustomStartDate?.ToShortDateString() + " - " + request.CustomFinishDate?.ToShortDateString() + ")"
                    : string.Empty),
                request.ReportLength);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is refused before anything is changed or sent.
            if (reportNameTextBox.Text.Trim().Length == 0)
            {
                HMessageBox.Show(Global.app.Lang.ValueForKey("kScheduledReports_NameRequired"), Global.ProductName, this);
                return;
            }

            // The name is stored trimmed, while the instructions are kept exactly as typed.
            m_Request.ReportName = reportNameTextBox.Text.Trim();
            m_Request.AdditionalInstructions = instructionsTextBox.Text;
            if (!UPSHelper.Instance.CreateCopilotScheduleSettings(m_Request))
            {
                HMessageBox.Show(Global.app.Lang.ValueForKey("kScheduledReports_Refused"), Global.ProductName, this);
                return;
            }

            // Reached only after the service accepts the request, so ShowDialog returns OK just
            // when the schedule was created.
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
            reportNameLabel = new HLabel();
            reportNameTextBox = new HTextBox();
            settingsLabel = new HLabel();
            settingsValueLabel = new HLabel();
            instructionsLabel = new HLabel();
            instructionsTextBox = new HTextBox();
            saveButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // reportNameLabel
            // 
            reportNameLabel.Location = new System.Drawing.Point(12, 15);
            reportNameLabel.Name = "reportNameLabel";
            reportNameLabel.Size = new System.Drawing.Size(110, 20);
            reportNameLabel.Text = "Report name:";
            // 
            // reportNameTextBox
            // 
            reportNameTextBox.Location = new System.Drawing.Point(130, 12);
            reportNameTextBox.Name = "reportNameTextBox";
            reportNameTextBox.Size = new System.Drawing.Size(282, 20);
            reportNameTextBox.TabIndex = 0;
            // 
            // settingsLabel
            // 
            settingsLabel.Location = new System.Drawing.Point(12, 45);
            settingsLabel.Name = "settingsLabel";
            settingsLabel.Size = new System.Drawing.Size(110, 20);
            settingsLabel.Text = "Report:";
            // 
            // settingsValueLabel
            // 
            settingsValueLabel.Location = new System.Drawing.Point(130, 45);
            settingsValueLabel.Name = "settingsValueLabel";
            settingsValueLabel.Size = new System.Drawing.Size(282, 60);
            // 
            // instructionsLabel
            // 
            instructionsLabel.Location = new System.Drawing.Point(12, 115);
            instructionsLabel.Name = "instructionsLabel";
            instructionsLabel.Size = new System.Drawing.Size(110, 20);
            instructionsLabel.Text = "Instructions:";
            // 
            // instructionsTextBox
            // 
            instructionsTextBox.Location = new System.Drawing.Point(130, 112);
            instructionsTextBox.Multiline = true;
            instructionsTextBox.Name = "instructionsTextBox";
            instructionsTextBox.ScrollBars = ScrollBars.Vertical;
            instructionsTextBox.Size = new System.Drawing.Size(282, 70);
            instructionsTextBox.TabIndex = 1;
            // 
            // saveButton
            // 
            saveButton.Location = new System.Drawing.Point(256, 194);
            saveButton.Name = "saveButton";
            saveButton.Size = new System.Drawing.Size(75, 23);
            saveButton.TabIndex = 2;
            saveButton.Text = "Save";
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += new EventHandler(saveButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(337, 194);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // ScheduledReportsDialog
            // 
            AcceptButton = saveButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(424, 229);
            Controls.Add(reportNameLabel);
            Controls.Add(reportNameTextBox);
            Controls.Add(settingsLabel);
            Controls.Add(settingsValueLabel);
            Controls.Add(instructionsLabel);
            Controls.Add(instructionsTextBox);
            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ScheduledReportsDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Scheduled Reports";
            ResumeLayout(false);
        }
    }
}
