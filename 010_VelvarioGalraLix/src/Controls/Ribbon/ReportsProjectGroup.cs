/*
 * Builds a group of two large buttons directly in the constructor, with no separate initialize
 * step and no half-size panel. Only Dashboard gets a click handler here, and Compare is handed out
 * through the Compare property. SetLanguage sets both captions and relies on the buttons the
 * constructor has made.
 */
using System;

using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Project ribbon bar group of the Reports tab: the large Compare and Dashboard buttons.
    ///</summary>
    internal class ReportsProjectGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_CompareButton;
        private LockableButtonItem m_DashboardButton;
        #endregion

        #region public properties
        public LockableButtonItem Compare
        {
            get { return m_CompareButton; }
        }

        public LockableButtonItem Dashboard
        {
            get { return m_DashboardButton; }
        }
        #endregion

        public ReportsProjectGroup()
        {
            this.InitializeRibbonBar("ribbonBarReportsProject", "Project");
            m_CompareButton = CreateLargeButton("m_CompareButton", "Compare Projects", Resources.CompareProjects, RibbonButtonItemType.CompareProjects);
            m_DashboardButton = CreateLargeButton("m_DashboardButton", "Dashboard", Resources.Dashboard, RibbonButtonItemType.Dashboard);
            // Only Dashboard is hooked here. Compare is created and placed without a handler.
            m_DashboardButton.Click += new EventHandler(this.DashboardButton_Click);

            // Because of the order of adding, Compare comes before Dashboard in the bar.
            this.Items.Add(m_CompareButton);
            this.Items.Add(m_DashboardButton);
        }

        public void SetLanguage()
        {
            m_CompareButton.Text = Global.app.CreateButtonTitle("kCompareProjects", 28, 80, "center", 0);
            m_DashboardButton.Text = Global.app.CreateButtonTitle("kDashboard_NewDashboard", 28, 80, "center", 0);
        }

        /// <summary>
        /// The dialog builds the dashboard of the projects chosen in it.
        /// </summary>
        private void DashboardButton_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally over the main window, and the using block disposes it
            // once ShowDialog returns. Nothing is read from it afterward.
            using (NewDashboard dialog = new NewDashboard())
            {
                dialog.ShowDialog(Global.app);
            }
        }
    }
}
