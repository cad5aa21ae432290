/*
 * Shows a fixed-size dialog asking whether error reports and analytics data may be sent, with both
 * boxes checked by default. The designer builds the controls and SetLanguage then overwrites their
 * English texts with localized ones. However the window is closed, OnClosed copies the two
 * checkbox states into the application settings and saves them. The privacy link opens a web page,
 * and the "More Information" link is created hidden.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.UPS;

namespace Velvario.GalraLix.src.Forms
{
    public class TrackingConsentForm : Form
    {
        private IContainer components;
        private TalvaDor.HCheckBox cbErrorReports;
        private TalvaDor.HLabel lblHelpUsImprove;
        private TalvaDor.HCheckBox cbAnalyticsData;
        private TalvaDor.HLabel lblErrorReportDetails;
        private TalvaDor.HLabel lblAnalyticsDataDetails;
        private GroupBox groupBox1;
        private TalvaDor.HButton nextBtn;
        private LinkLabel lblMoreInformation;
        private TalvaDor.HLabel lblYouCanAdjust;
        private LinkLabel lblPrivacyPolicy;
        private Panel panel1;

        public TrackingConsentForm()
        {
            InitializeComponent();
            // SetLanguage writes into controls that InitializeComponent creates, so it has to run
            // second; it replaces the designer's fixed English texts.
            SetLanguage();
        }

        private void SetLanguage()
        {
            // The title and header keys take the application name as a {0} placeholder through
            // string.Format.
            Text = string.Format(Global.lang.ValueForKey("kTracking_HelpUsImproveTitle"), Global.app.ApplicationName);
            lblHelpUsImprove.Text = string.Format(Global.lang.ValueForKey("kTracking_HelpUsImprove"),
                Global.app.ApplicationName);

            cbErrorReports.Text = Global.lang.ValueForKey("kTracking_ErrorReports");
            lblErrorReportDetails.Text = Global.lang.ValueForKey("kTracking_ErrorReportsDetails");
            cbAnalyticsData.Text = Global.lang.ValueForKey("kTracking_AnalyticsData");
            lblAnalyticsDataDetails.Text = Global.lang.ValueForKey("kTracking_AnalyticsDataDetails");
            lblYouCanAdjust.Text = Global.lang.ValueForKey("kTracking_YouCanAdjust");
            // The button reuses a label key from the Excel import wizard rather than a key of its
            // own.
            nextBtn.Text = Global.lang.ValueForKey("kImportExcel_Next");
        }


        /// <summary>
        /// OnClosed runs on every close path, including the title-bar close button, so the current
        /// checkbox states are always stored; untouched boxes save true.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Global.app.AppSettings.TrackCrashes = cbErrorReports.Checked;
            Global.app.AppSettings.TrackEvents = cbAnalyticsData.Checked;
            // Both flags are assigned before SaveOptions so that they are persisted together.
            Global.app.AppSettings.SaveOptions();
        }

        private void nextBtn_Click(object sender, EventArgs e)
        {
            // Closing the form is enough, because OnClosed does the saving.
            Close();
        }

        private void privacyPolicyLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PCUtils.OpenUrl("https://www.vendor-site.example/privacy/");
        }

        private void moreInformationLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PCUtils.OpenUrl("https://");
        }

        protected override void Dispose(bool disposing)
        {
            // The components container can be null, and this check keeps Dispose from
            // dereferencing it.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cbErrorReports = new TalvaDor.HCheckBox();
            lblHelpUsImprove = new TalvaDor.HLabel();
            cbAnalyticsData = new TalvaDor.HCheckBox();
            lblErrorReportDetails = new TalvaDor.HLabel();
            lblAnalyticsDataDetails = new TalvaDor.HLabel();
            groupBox1 = new GroupBox();
            nextBtn = new TalvaDor.HButton();
            lblMoreInformation = new LinkLabel();
            lblYouCanAdjust = new TalvaDor.HLabel();
            lblPrivacyPolicy = new LinkLabel();
            panel1 = new Panel();
            groupBox1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // cbErrorReports
            // 
            cbErrorReports.AutoSize = true;
            cbErrorReports.Checked = true;
            cbErrorReports.CheckState = CheckState.Checked;
            cbErrorReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cbErrorReports.Location = new System.Drawing.Point(6, 14);
            cbErrorReports.Name = "cbErrorReports";
            cbErrorReports.Size = new System.Drawing.Size(101, 17);
            cbErrorReports.TabIndex = 0;
            cbErrorReports.Text = "Error Reports";
            cbErrorReports.UseVisualStyleBackColor = true;
            // 
            // lblHelpUsImprove
            // 
            lblHelpUsImprove.BackColor = System.Drawing.Color.White;
            lblHelpUsImprove.Dock = DockStyle.Right;
            lblHelpUsImprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblHelpUsImprove.Location = new System.Drawing.Point(12, 0);
            lblHelpUsImprove.Name = "lblHelpUsImprove";
            lblHelpUsImprove.Size = new System.Drawing.Size(598, 56);
            lblHelpUsImprove.TabIndex = 1;
            lblHelpUsImprove.Text = "Help us improve Project Plan 365 by automatically sending:";
            lblHelpUsImprove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAnalyticsData
            // 
            cbAnalyticsData.AutoSize = true;
            cbAnalyticsData.Checked = true;
            cbAnalyticsData.CheckState = CheckState.Checked;
            cbAnalyticsData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cbAnalyticsData.Location = new System.Drawing.Point(6, 60);
            cbAnalyticsData.Name = "cbAnalyticsData";
            cbAnalyticsData.Size = new System.Drawing.Size(108, 17);
            cbAnalyticsData.TabIndex = 2;
            cbAnalyticsData.Text = "Analytics Data";
            cbAnalyticsData.UseVisualStyleBackColor = true;
            // 
            // lblErrorReportDetails
            // 
            lblErrorReportDetails.AutoSize = true;
            lblErrorReportDetails.Location = new System.Drawing.Point(6, 34);
            lblErrorReportDetails.Name = "lblErrorReportDetails";
            lblErrorReportDetails.Size = new System.Drawing.Size(360, 13);
            lblErrorReportDetails.TabIndex = 3;
            lblErrorReportDetails.Text = "Send anonymous error reports that may help us analyze and resolve issues.";
            // 
            // lblAnalyticsDataDetails
            // 
            lblAnalyticsDataDetails.AutoSize = true;
            lblAnalyticsDataDetails.Location = new System.Drawing.Point(6, 80);
            lblAnalyticsDataDetails.Name = "lblAnalyticsDataDetails";
            lblAnalyticsDataDetails.Size = new System.Drawing.Size(431, 13);
            lblAnalyticsDataDetails.TabIndex = 4;
            lblAnalyticsDataDetails.Text = "Send anonymous usage data that may help us to constantly increase our product's quality.";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cbAnalyticsData);
            groupBox1.Controls.Add(cbErrorReports);
            groupBox1.Controls.Add(lblErrorReportDetails);
            groupBox1.Controls.Add(lblAnalyticsDataDetails);
            groupBox1.Location = new System.Drawing.Point(12, 81);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(586, 105);
            groupBox1.TabIndex = 16;
            groupBox1.TabStop = false;
            // 
            // nextBtn
            // 
            nextBtn.Location = new System.Drawing.Point(523, 226);
            nextBtn.Name = "nextBtn";
            nextBtn.Size = new System.Drawing.Size(75, 23);
            nextBtn.TabIndex = 14;
            nextBtn.Text = "Next";
            nextBtn.UseVisualStyleBackColor = true;
            nextBtn.Click += nextBtn_Click;
            // 
            // lblMoreInformation
            // 
            lblMoreInformation.AutoSize = true;
            lblMoreInformation.Location = new System.Drawing.Point(94, 231);
            lblMoreInformation.Name = "lblMoreInformation";
            lblMoreInformation.Size = new System.Drawing.Size(86, 13);
            lblMoreInformation.TabIndex = 13;
            lblMoreInformation.TabStop = true;
            lblMoreInformation.Text = "More Information";
            lblMoreInformation.Visible = false;
            lblMoreInformation.LinkClicked += moreInformationLbl_LinkClicked;
            // 
            // lblYouCanAdjust
            // 
            lblYouCanAdjust.AutoSize = true;
            lblYouCanAdjust.Location = new System.Drawing.Point(15, 204);
            lblYouCanAdjust.Name = "label4";
            lblYouCanAdjust.Size = new System.Drawing.Size(311, 13);
            lblYouCanAdjust.TabIndex = 12;
            lblYouCanAdjust.Text = "You can adjust your options at any time using the Options dialog.";
            // 
            // lblPrivacyPolicy
            // 
            lblPrivacyPolicy.AutoSize = true;
            lblPrivacyPolicy.Location = new System.Drawing.Point(15, 231);
            lblPrivacyPolicy.Name = "lblPrivacyPolicy";
            lblPrivacyPolicy.Size = new System.Drawing.Size(73, 13);
            lblPrivacyPolicy.TabIndex = 11;
            lblPrivacyPolicy.TabStop = true;
            lblPrivacyPolicy.Text = "Privacy Policy";
            lblPrivacyPolicy.LinkClicked += privacyPolicyLbl_LinkClicked;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(lblHelpUsImprove);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(610, 56);
            panel1.TabIndex = 15;
            // 
            // TrackingConsentForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(610, 269);
            Controls.Add(groupBox1);
            Controls.Add(nextBtn);
            Controls.Add(lblMoreInformation);
            Controls.Add(lblYouCanAdjust);
            Controls.Add(lblPrivacyPolicy);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TrackingConsentForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Help us improve Project Plan 365";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
