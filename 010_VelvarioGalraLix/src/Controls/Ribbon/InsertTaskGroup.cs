/*
 * Builds one ribbon group whose buttons insert new rows into whichever view is active. The
 * constructor names the bar, creates the three buttons with the RibbonButtonItemsManager
 * factories, hooks their click handlers and places them. The large button goes straight into
 * Items, and the two half-size buttons are stacked in one 120-wide panel. SetLanguage only sets
 * captions, so it can run again after a language change, but it needs the fields the constructor
 * has already filled.
 */
using System;
using System.Drawing;

using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Screens;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Insert ribbon bar group of the Task tab: the large Task button and a panel with Summary and
    ///  Milestone.
    ///</summary>
    internal class InsertTaskGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_TaskButton;

        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_SummaryButton;
        private LeftImageLockableButtonItem m_MilestoneButton;
        #endregion

        public InsertTaskGroup()
        {
            this.InitializeRibbonBar("ribbonBarTaskInsert", "Insert");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_TaskButton.Text = Global.app.CreateButtonTitle("kInsertTask", 28, 80, "center", 0);
            m_SummaryButton.LangKeyTitle = "kInsert_Summary";
            m_MilestoneButton.LangKeyTitle = "kTimeline_Milestone";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_TaskButton = CreateLargeButton("m_InsertTaskButton", "Task", Resources.InsertTask, RibbonButtonItemType.InsertTask);
            // The true/false argument picks which of the two stacked buttons takes the upper slot,
            // so Summary sits over Milestone.
            m_SummaryButton = CreateHalfSizeButton(120, Resources.InsertSummary, true, RibbonButtonItemType.InsertSummary);
            m_MilestoneButton = CreateHalfSizeButton(120, Resources.InsertMilestone, false, RibbonButtonItemType.InsertMilestone);
            m_TaskButton.Click += new EventHandler(this.TaskButton_Click);
            m_SummaryButton.Click += new EventHandler(this.SummaryButton_Click);
            m_MilestoneButton.Click += new EventHandler(this.MilestoneButton_Click);

            // The panel width of 120 is the same value given to both half-size buttons above, so
            // change them together.
            m_userControl = CreateUserControl(new Size(120, 90), m_SummaryButton, m_MilestoneButton);

            this.Items.Add(m_TaskButton);
            AddUserControl(m_userControl);
        }

        private void TaskButton_Click(object sender, EventArgs e)
        {
            // The active view is looked up at click time, so the new item goes to whatever view is
            // showing then.
            Global.app.activeView.InsertNewItem();
        }

        private void SummaryButton_Click(object sender, EventArgs e)
        {
            // If GetGridControl returns null for the active view, the ?. skips the call and the
            // click does nothing.
            ScreenControl.GetGridControl(Global.app.activeView)?.InsertSummaryTask();
        }

        private void MilestoneButton_Click(object sender, EventArgs e)
        {
            // The same null case applies here: with no grid control, no milestone is inserted.
            ScreenControl.GetGridControl(Global.app.activeView)?.InsertMilestone();
        }
        #endregion
    }
}
