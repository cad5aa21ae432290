/*
 * Builds the Schedule group from four half-size buttons, placed in pairs in two panels. Indent and
 * Outdent share one outline shift. The constructor sets up the bar and then creates the buttons.
 * SetLanguage only assigns language keys to button titles, so it needs the buttons to exist
 * already. An outline shift acts on the tasks selected in the active view, marks the file as
 * changed and redraws the view.
 */
using System;
using System.Drawing;
using System.Linq;

using ValdeTra.Mpp;
using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Schedule ribbon bar group of the Task tab: a panel with the two task modes and a panel with
    ///  Indent and Outdent.
    ///</summary>
    internal class TaskScheduleGroup : RibbonBarGroup
    {
        #region private members
        private RibbonUserControl m_userControlTaskMode;
        private LeftImageLockableButtonItem m_ManuallyScheduleButton;
        private LeftImageLockableButtonItem m_AutoScheduleButton;

        private RibbonUserControl m_userControlOutline;
        private LeftImageLockableButtonItem m_IndentButton;
        private LeftImageLockableButtonItem m_OutdentButton;
        #endregion

        public TaskScheduleGroup()
        {
            this.InitializeRibbonBar("ribbonBarTaskScheduleGroup", "Schedule");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_ManuallyScheduleButton.LangKeyTitle = "kTaskMode_ManuallyScheduled";
            m_AutoScheduleButton.LangKeyTitle = "kTaskMode_AutoScheduled";
            m_IndentButton.LangKeyTitle = "kIndent";
            m_OutdentButton.LangKeyTitle = "kOutdent";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            // The width is the width of the panel the button sits in. isTopAnchor picks its slot,
            // true for the top slot and false for the bottom, so each pair holds one top and one
            // bottom button of the same width.
            m_ManuallyScheduleButton = CreateHalfSizeButton(140, Resources.ManuallySchedule, true, RibbonButtonItemType.ManuallySchedule);
            m_AutoScheduleButton = CreateHalfSizeButton(140, Resources.AutoSchedule, false, RibbonButtonItemType.AutoSchedule);
            m_IndentButton = CreateHalfSizeButton(110, Resources.Indent, true, RibbonButtonItemType.Indent);
            m_OutdentButton = CreateHalfSizeButton(110, Resources.Outdent, false, RibbonButtonItemType.Outdent);
            m_IndentButton.Click += new EventHandler(this.IndentButton_Click);
            m_OutdentButton.Click += new EventHandler(this.OutdentButton_Click);

            // Each panel is 90 high and takes its pair in slot order. The two AddUserControl calls
            // below put the panels on the bar in the order they are added.
            m_userControlTaskMode = CreateUserControl(new Size(140, 90), m_ManuallyScheduleButton, m_AutoScheduleButton);
            m_userControlOutline = CreateUserControl(new Size(110, 90), m_IndentButton, m_OutdentButton);

            AddUserControl(m_userControlTaskMode);
            AddUserControl(m_userControlOutline);
        }

        /// <summary>
        /// The selected tasks go one level deeper, each under the task above it.
        /// </summary>
        private void IndentButton_Click(object sender, EventArgs e)
        {
            ShiftOutline(1);
        }

        /// <summary>
        /// The selected tasks go one level up; the tasks below them at their old level become their subtasks.
        /// </summary>
        private void OutdentButton_Click(object sender, EventArgs e)
        {
            ShiftOutline(-1);
        }

        private void ShiftOutline(int levels)
        {
            // OfType keeps only the selected items that are Task objects and drops the rest.
            // levels is +1 for Indent and -1 for Outdent.
            Global.app.activeView.View.IndentTasks(Global.app.activeView.GetSelectedItems().OfType<Task>().ToList(), levels);
            // Set only after the shift has been applied to the view.
            Global.app.changesWereMade = true;
            // Redraws the active view so the new outline levels show.
            Global.app.activeView.RefreshScreen(true, true);
        }
        #endregion
    }
}
