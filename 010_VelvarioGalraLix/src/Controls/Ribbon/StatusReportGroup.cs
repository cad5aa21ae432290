/*
 * Builds the Status Report group from two large buttons and three half-size buttons. The half-size
 * buttons sit in two 140-wide panels: one holds a pair and the other holds User Activity alone.
 * Three buttons are wired here: AI Status Report switches the main view, and Enterprise Reports
 * and User Activity open modal dialogs. The other buttons are handed out read-only.
 * ContainerEnterpriseReports gives out the container item that wraps the first panel, not the
 * panel control itself. SetLanguage sets all five captions and can run again after a language
 * change.
 */
using System;
using System.Drawing;

using DevComponents.DotNetBar;

using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Forms.BRAVAREN;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Status Report ribbon bar group of the Reports tab: the large Project Status Report and AI
    ///  Status Report buttons, a panel with Enterprise Reports and Scheduled Reports, and a panel
    ///  with User Activity.
    ///</summary>
    internal class StatusReportGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_ProjectStatusReportButton;
        private LockableButtonItem m_AiStatusReportButton;

        private RibbonUserControl m_userControlEnterpriseReports;
        private LeftImageLockableButtonItem m_EnterpriseReportsButton;
        private LeftImageLockableButtonItem m_ScheduledReportsButton;

        private RibbonUserControl m_userControlUserActivity;
        private LeftImageLockableButtonItem m_UserActivityButton;
        #endregion

        #region public properties
        public LockableButtonItem ProjectStatusReport
        {
            get { return m_ProjectStatusReportButton; }
        }

        public LockableButtonItem AiStatusReport
        {
            get { return m_AiStatusReportButton; }
        }

        public LeftImageLockableButtonItem EnterpriseReports
        {
            get { return m_EnterpriseReportsButton; }
        }

        public LeftImageLockableButtonItem ScheduledReports
        {
            get { return m_ScheduledReportsButton; }
        }

        public LeftImageLockableButtonItem UserActivity
        {
            get { return m_UserActivityButton; }
        }

        /// <summary>
        /// The Enterprise Reports/Scheduled Reports panel, removed where enterprise reports are not
        /// offered.
        /// </summary>
        public ControlContainerItem ContainerEnterpriseReports
        {
            // This reads through the RibbonUserControl made in InitializeButtonsGroup, so it is
            // only valid after the constructor has run.
            get { return m_userControlEnterpriseReports.ControlContainer; }
        }
        #endregion

        public StatusReportGroup()
        {
            this.InitializeRibbonBar("ribbonBarReportStatus", "Status Report");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_ProjectStatusReportButton.Text = Global.app.CreateButtonTitle("kProject_Status_Report", 28, 80, "center", 0);
            m_AiStatusReportButton.Text = Global.app.CreateButtonTitle("kAI_Status_Report", 28, 80, "center", 0);
            m_EnterpriseReportsButton.LangKeyTitle = "kFile_EnterpriseReports";
            m_ScheduledReportsButton.LangKeyTitle = "kScheduledReports";
            m_UserActivityButton.LangKeyTitle = "kUserActivity_Title";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_ProjectStatusReportButton = CreateLargeButton("m_ProjectStatusReportButton", "Project Status Report", Resources.ProjectStatusReport, RibbonButtonItemType.ProjectStatusReport);
            m_AiStatusReportButton = CreateLargeButton("m_AiStatusReportButton", "AI Status Report", Resources.AiStatusReport, RibbonButtonItemType.AiStatusReport);
            // Only the AI button gets a handler. Project Status Report is placed without one and
            // is reached through its property.
            m_AiStatusReportButton.Click += new EventHandler(this.AiStatusReportButton_Click);

            // The buttons and both panels in this group use a width of 140, so change the four
            // values together.
            m_EnterpriseReportsButton = CreateHalfSizeButton(140, Resources.EnterpriseReports, true, RibbonButtonItemType.EnterpriseReports);
            m_ScheduledReportsButton = CreateHalfSizeButton(140, Resources.ScheduledReports, false, RibbonButtonItemType.ScheduledReports);
            // User Activity gets the top flag true even though it is alone in its panel.
            m_UserActivityButton = CreateHalfSizeButton(140, Resources.UserActivity, true, RibbonButtonItemType.UserActivity);
            m_EnterpriseReportsButton.Click += new EventHandler(this.EnterpriseReportsButton_Click);
            m_UserActivityButton.Click += new EventHandler(this.UserActivityButton_Click);

            m_userControlEnterpriseReports = CreateUserControl(new Size(140, 90), m_EnterpriseReportsButton, m_ScheduledReportsButton);
            // CreateUserControl also accepts a single button, as here, which gives a panel with
            // one entry.
            m_userControlUserActivity = CreateUserControl(new Size(140, 90), m_UserActivityButton);

            // The order of adding fixes the order in the bar: the two large buttons, then the
            // Enterprise panel, then User Activity.
            this.Items.Add(m_ProjectStatusReportButton);
            this.Items.Add(m_AiStatusReportButton);
            AddUserControl(m_userControlEnterpriseReports);
            AddUserControl(m_userControlUserActivity);
        }

        /// <summary>
        /// The AI status report is a view of its own.
        /// </summary>
        private void AiStatusReportButton_Click(object sender, EventArgs e)
        {
            // The view is chosen by the same language key that SetLanguage uses for this button's
            // caption.
            SwitchToView("kAI_Status_Report");
        }

        private void EnterpriseReportsButton_Click(object sender, EventArgs e)
        {
            var dialog = new EnterpriseReportsDialog();
            // The dialog is modal, so the handler returns only after it closes.
            dialog.ShowDialog();
        }

        private void UserActivityButton_Click(object sender, EventArgs e)
        {
            using (UserActivityHistoryDialog dialog = new UserActivityHistoryDialog())
            {
                // Passing the main window as owner keeps the dialog over it, and the using block
                // disposes the dialog once it closes.
                dialog.ShowDialog(Global.app);
            }
        }
        #endregion
    }
}
