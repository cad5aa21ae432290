/*
 * Builds a ribbon group with a large New Report button and two stacked half-size buttons, and
 * attaches no click handlers to any of them. Each button is handed out through a read-only
 * property, so what a click does is set by code that holds this group. The constructor creates and
 * places everything. After that, SetLanguage can set the captions, and it can run again on each
 * language change.
 */
using System.Drawing;

using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  New Report ribbon bar group of the Reports tab: the large New Report button and a panel with
    ///  Visual Reports and Custom.
    ///</summary>
    internal class NewVisualReportGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_NewReportButton;

        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_VisualReportsButton;
        private LeftImageLockableButtonItem m_CustomButton;
        #endregion

        #region public properties
        public LockableButtonItem NewReport
        {
            get { return m_NewReportButton; }
        }

        public LeftImageLockableButtonItem VisualReports
        {
            get { return m_VisualReportsButton; }
        }

        public LeftImageLockableButtonItem CustomButton
        {
            get { return m_CustomButton; }
        }
        #endregion

        public NewVisualReportGroup()
        {
            this.InitializeRibbonBar("ribbonBarReportsNewVisualReport", "New Report");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_NewReportButton.Text = Global.app.CreateButtonTitle("kReports_NewReport", 28, 80, "center", 0);
            m_VisualReportsButton.LangKeyTitle = "kReports_VisualReports";
            m_CustomButton.LangKeyTitle = "kReports_Custom";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_NewReportButton = CreateLargeButton("m_NewReportButton", "New Report", Resources.NewReport, RibbonButtonItemType.NewReport);
            // The top flag is true for Visual Reports and false for Custom, so Visual Reports
            // takes the upper slot of the pair.
            m_VisualReportsButton = CreateHalfSizeButton(130, Resources.VisualReports, true, RibbonButtonItemType.VisualReports);
            m_CustomButton = CreateHalfSizeButton(130, Resources.CustomReport, false, RibbonButtonItemType.CustomReport);

            // Width 130 is shared by both half-size buttons and the panel, so keep the three
            // values in step.
            m_userControl = CreateUserControl(new Size(130, 90), m_VisualReportsButton, m_CustomButton);

            // The large button is added before the panel, so it comes first in the bar.
            this.Items.Add(m_NewReportButton);
            AddUserControl(m_userControl);
        }
        #endregion
    }
}
