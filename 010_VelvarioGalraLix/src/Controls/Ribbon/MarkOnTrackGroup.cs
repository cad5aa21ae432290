using System;
using System.Drawing;

using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Forms.UpdateProject;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Mark on Track ribbon bar group of the Task tab: the large Mark on Track button and a panel
    ///  with Update Tasks.
    ///</summary>
    internal class MarkOnTrackGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_MarkOnTrackButton;

        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_UpdateTasksButton;
        #endregion

        public MarkOnTrackGroup()
        {
            this.InitializeRibbonBar("ribbonBarTaskMarkOnTrack", "Mark on Track");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_MarkOnTrackButton.Text = Global.app.CreateButtonTitle("kMarkOnTrack", 28, 80, "center", 0);
            m_UpdateTasksButton.LangKeyTitle = "kUpdateTasks_Title";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_MarkOnTrackButton = CreateLargeButton("m_MarkOnTrackButton", "Mark on Track", Resources.MarkOnTrack, RibbonButtonItemType.MarkOnTrack);
            m_UpdateTasksButton = CreateHalfSizeButton(120, Resources.UpdateTasks, true, RibbonButtonItemType.UpdateTasks);
            m_UpdateTasksButton.Click += new EventHandler(this.UpdateTasksButton_Click);

            m_userControl = CreateUserControl(new Size(120, 90), m_UpdateTasksButton);

            this.Items.Add(m_MarkOnTrackButton);
            AddUserControl(m_userControl);
        }

        /// <summary>
        /// The dialog takes the tasks selected in the active view and updates them on OK.
        /// </summary>
        private void UpdateTasksButton_Click(object sender, EventArgs e)
        {
            UpdateTasks.Show(Global.app);
        }
        #endregion
    }
}
