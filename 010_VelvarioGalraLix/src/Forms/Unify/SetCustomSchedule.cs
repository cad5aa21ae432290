/*
 * Confirms a switch to the Custom schedule for the member whose email m_Options carries. OK sets
 * ScheduleType on that object and closes with OK. Nothing is sent anywhere from here, and Escape
 * closes with Cancel just as the Cancel button does.
 */
using TalvaDor;
using System;
using System.Windows.Forms;
using UPSClient_PCL.Models.TemplateOptions;
using static UPSClient_PCL.Models.GetTeamMembersInfoResponse;

namespace Velvario.GalraLix.src.Forms.Unify
{
    /// <summary>
    /// Puts a team member on a custom schedule. OK writes the Custom schedule type into the
    /// options given; Cancel leaves them as they were, so the caller's schedule box falls back to
    /// the earlier choice.
    /// </summary>
    public class SetCustomSchedule : Form
    {
        private System.ComponentModel.IContainer components = null;
        private HLabel infoTextLabel;
        private HButton okButton;
        private HButton cancelButton;
        /// <summary>
        /// Read for the email in the text and written only by OK.
        /// </summary>
        private readonly ResourceOptions m_Options;

        public SetCustomSchedule(ResourceOptions options)
        {
            m_Options = options;
            InitializeComponent();
            SetLanguage();
        }

        private void SetLanguage()
        {
            Text = Global.app.Lang.ValueForKey("kSetCustomSchedule_Title");
            infoTextLabel.Text = string.Format(Global.app.Lang.ValueForKey("kSetCustomSchedule_Info"), m_Options.Email);
            okButton.Text = Global.app.Lang.ValueForKey("kOK");
            cancelButton.Text = Global.app.Lang.ValueForKey("kCancel");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // ScheduleType is the only option changed, and it is set before closing so the caller
            // sees it once ShowDialog returns.
            m_Options.ScheduleType = ScheduleTypes.Custom;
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
            infoTextLabel = new HLabel();
            okButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // infoTextLabel
            // 
            infoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            infoTextLabel.Location = new System.Drawing.Point(12, 12);
            infoTextLabel.Name = "infoTextLabel";
            infoTextLabel.Size = new System.Drawing.Size(380, 60);
            infoTextLabel.TabIndex = 0;
            infoTextLabel.Text = "Put the team member on a custom schedule?";
            // 
            // okButton
            // 
            okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            okButton.Location = new System.Drawing.Point(236, 84);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            cancelButton.Location = new System.Drawing.Point(317, 84);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // SetCustomSchedule
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(404, 119);
            Controls.Add(infoTextLabel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetCustomSchedule";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Custom Schedule";
            ResumeLayout(false);
        }
    }
}
