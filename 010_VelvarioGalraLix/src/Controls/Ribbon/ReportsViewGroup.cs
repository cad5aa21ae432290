/*
 * Builds the View Reports group from six half-size buttons only, paired into three 130-wide panels
 * and with no large button. No click handlers are attached here. Each button is handed out through
 * a read-only property, so what a click does is decided by the code that holds this group.
 * SetLanguage sets the six captions by language key and can run again after a language change.
 */
using System.Drawing;

using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  View Reports ribbon bar group of the Reports tab: one button per kind of report, in three
    ///  panels.
    ///</summary>
    internal class ReportsViewGroup : RibbonBarGroup
    {
        #region private members
        private RibbonUserControl m_userControlOverview;
        private LeftImageLockableButtonItem m_OverviewButton;
        private LeftImageLockableButtonItem m_CurrentActivitiesButton;

        private RibbonUserControl m_userControlCostsAssignments;
        private LeftImageLockableButtonItem m_CostsButton;
        private LeftImageLockableButtonItem m_AssignmentsButton;

        private RibbonUserControl m_userControlWorkloadRisk;
        private LeftImageLockableButtonItem m_WorkloadButton;
        private LeftImageLockableButtonItem m_RiskButton;
        #endregion

        #region public properties
        public LeftImageLockableButtonItem Overview
        {
            get { return m_OverviewButton; }
        }

        public LeftImageLockableButtonItem CurrentActivities
        {
            get { return m_CurrentActivitiesButton; }
        }

        public LeftImageLockableButtonItem Costs
        {
            get { return m_CostsButton; }
        }

        public LeftImageLockableButtonItem Assignments
        {
            get { return m_AssignmentsButton; }
        }

        public LeftImageLockableButtonItem Workload
        {
            get { return m_WorkloadButton; }
        }

        public LeftImageLockableButtonItem Risk
        {
            get { return m_RiskButton; }
        }
        #endregion

        public ReportsViewGroup()
        {
            this.InitializeRibbonBar("ribbonBarReportsView", "View Reports");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_OverviewButton.LangKeyTitle = "kReports_Overview";
            m_CurrentActivitiesButton.LangKeyTitle = "kReports_CurrentActivities";
            m_CostsButton.LangKeyTitle = "kReports_Costs";
            m_AssignmentsButton.LangKeyTitle = "kReports_Assignments";
            m_WorkloadButton.LangKeyTitle = "kReports_Workload";
            m_RiskButton.LangKeyTitle = "kReports_Risk";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            // The buttons are created in pairs. The first of each pair gets the top flag true and
            // the second gets false, matching the order they are passed to CreateUserControl
            // below: Overview over Current Activities, Costs over Assignments, and Workload over
            // Risk.
            m_OverviewButton = CreateHalfSizeButton(130, Resources.ReportOverview, true, RibbonButtonItemType.ReportOverview);
            m_CurrentActivitiesButton = CreateHalfSizeButton(130, Resources.ReportCurrentActivities, false, RibbonButtonItemType.ReportCurrentActivities);
            m_CostsButton = CreateHalfSizeButton(130, Resources.ReportCosts, true, RibbonButtonItemType.ReportCosts);
            m_AssignmentsButton = CreateHalfSizeButton(130, Resources.ReportAssignments, false, RibbonButtonItemType.ReportAssignments);
            m_WorkloadButton = CreateHalfSizeButton(130, Resources.ReportWorkload, true, RibbonButtonItemType.ReportWorkload);
            m_RiskButton = CreateHalfSizeButton(130, Resources.ReportRisk, false, RibbonButtonItemType.ReportRisk);

            // Every panel width here is 130, the same as the width given to the buttons above, so
            // change them together.
            m_userControlOverview = CreateUserControl(new Size(130, 90), m_OverviewButton, m_CurrentActivitiesButton);
            m_userControlCostsAssignments = CreateUserControl(new Size(130, 90), m_CostsButton, m_AssignmentsButton);
            m_userControlWorkloadRisk = CreateUserControl(new Size(130, 90), m_WorkloadButton, m_RiskButton);

            // Panels appear in the bar in the order added: Overview, then Costs, then Workload.
            AddUserControl(m_userControlOverview);
            AddUserControl(m_userControlCostsAssignments);
            AddUserControl(m_userControlWorkloadRisk);
        }
        #endregion
    }
}
