/*
 * Builds the Properties group of three buttons and wires two of them. Project Information opens
 * the main window's options dialog on its project-information tab. Critical Path asks the active
 * view to show the critical path. The constructor creates, hooks and places every button, so
 * SetLanguage and SetAvailability can be called at any time after it. SetAvailability changes only
 * Enabled, so the buttons keep their place and captions while greyed out.
 */
using System;
using System.Drawing;

using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Properties ribbon bar group of the Project tab: the large Project Information button and a
    ///  panel with Project Goals and Critical Path.
    ///</summary>
    internal class ProjectInfoGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_ProjectInformationButton;

        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_ProjectGoalsButton;
        private LeftImageLockableButtonItem m_CriticalPathButton;
        #endregion

        #region public properties
        /// <summary>
        /// Alone in the panel when Critical Path is hidden, it can take the full size.
        /// </summary>
        public LeftImageLockableButtonItem ProjectGoalsButton
        {
            get { return m_ProjectGoalsButton; }
        }

        public LeftImageLockableButtonItem CriticalPathButton
        {
            get { return m_CriticalPathButton; }
        }
        #endregion

        public ProjectInfoGroup()
        {
            this.InitializeRibbonBar("ribbonBarProjectInformation", "Properties");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_ProjectInformationButton.Text = Global.app.CreateButtonTitle("kProject_Information", 28, 80, "center", 0);
            m_ProjectGoalsButton.LangKeyTitle = "kProject_Goals";
            m_CriticalPathButton.LangKeyTitle = "kCriticalPath";
        }

        /// <summary>
        /// Turns every button of the group on or off together.
        /// </summary>
        public void SetAvailability(bool state)
        {
            m_ProjectInformationButton.Enabled = state;
            m_ProjectGoalsButton.Enabled = state;
            m_CriticalPathButton.Enabled = state;
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_ProjectInformationButton = CreateLargeButton("m_ProjectInformationButton", "Project Information", Resources.information, RibbonButtonItemType.ProjectInformation);
            // The top flag is true for Project Goals and false for Critical Path, which puts
            // Project Goals in the upper slot of the 130-wide panel.
            m_ProjectGoalsButton = CreateHalfSizeButton(130, Resources.ProjectGoals, true, RibbonButtonItemType.ProjectGoals);
            m_CriticalPathButton = CreateHalfSizeButton(130, Resources.CriticalPath, false, RibbonButtonItemType.CriticalPath);

            m_ProjectInformationButton.Click += new EventHandler(this.ProjectInformationButton_Click);
            // Only these two buttons are hooked in this class. Project Goals is reached from
            // outside through its property.
            m_CriticalPathButton.Click += new EventHandler(this.CriticalPathButton_Click);

            // The panel width of 130 matches the width given to both half-size buttons.
            m_userControl = CreateUserControl(new Size(130, 90), m_ProjectGoalsButton, m_CriticalPathButton);

            this.Items.Add(m_ProjectInformationButton);
            AddUserControl(m_userControl);
        }

        private void ProjectInformationButton_Click(object sender, EventArgs e)
        {
            // Opens the shared options dialog already set to its PROJECT_INFO tab.
            Global.app.ShowOptionsDialog(OptionsDialog.Tab.PROJECT_INFO);
        }

        private void CriticalPathButton_Click(object sender, EventArgs e)
        {
            // The handler acts on whichever view is active at the moment of the click.
            Global.app.activeView.ShowCriticalPath();
        }
        #endregion
    }
}
