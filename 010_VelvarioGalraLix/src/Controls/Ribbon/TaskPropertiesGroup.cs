/*
 * Builds the Properties group of the Task tab: a large Information button, plus a single Notes
 * button in a 100-wide panel. Both buttons forward their clicks to the active view. Everything is
 * created and hooked in the constructor, so SetLanguage and SetAvailability work on filled fields
 * from then on. SetAvailability changes only Enabled, so captions and layout stay as they are.
 */
using System;
using System.Drawing;

using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Properties ribbon bar group of the Task tab: the large Information button and a panel with
    ///  Notes.
    ///</summary>
    internal class TaskPropertiesGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_InformationButton;

        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_NotesButton;
        #endregion

        public TaskPropertiesGroup()
        {
            this.InitializeRibbonBar("ribbonBarTaskProperties", "Properties");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_InformationButton.Text = Global.app.CreateButtonTitle("kHyperlink_TaskInformation", 28, 80, "center", 0);
            m_NotesButton.LangKeyTitle = "kHyperlink_TaskNotes";
        }

        /// <summary>
        /// Turns every button of the group on or off together.
        /// </summary>
        public void SetAvailability(bool state)
        {
            m_InformationButton.Enabled = state;
            m_NotesButton.Enabled = state;
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_InformationButton = CreateLargeButton("m_TaskInformationButton", "Information", Resources.TaskInformation, RibbonButtonItemType.TaskInformation);
            // This is the only half-size button in the group. It gets the top flag true, so it
            // takes the upper slot of the panel.
            m_NotesButton = CreateHalfSizeButton(100, Resources.TaskNotes, true, RibbonButtonItemType.TaskNotes);
            m_InformationButton.Click += new EventHandler(this.InformationButton_Click);
            m_NotesButton.Click += new EventHandler(this.NotesButton_Click);

            // The panel width of 100 matches the button width above, so change the two values
            // together.
            m_userControl = CreateUserControl(new Size(100, 90), m_NotesButton);

            this.Items.Add(m_InformationButton);
            AddUserControl(m_userControl);
        }

        private void InformationButton_Click(object sender, EventArgs e)
        {
            // Both handlers act on whichever view is active at the moment of the click.
            Global.app.activeView.TaskInformation();
        }

        private void NotesButton_Click(object sender, EventArgs e)
        {
            Global.app.activeView.TaskNotes();
        }
        #endregion
    }
}
