/*
 * Builds the More group: one large button, plus four half-size buttons in two 130-wide panels.
 * Four of the buttons are wired to dialogs or to the active view. Each dialog is created in a
 * using block and shown modally with the main window as owner. The handler therefore does not
 * return until the dialog closes, and the dialog is disposed right after. The Agile handler is the
 * only one that checks the dialog result and updates the ribbon afterward. All buttons and both
 * panels are handed out through read-only properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Forms;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  More ribbon bar group of the Project tab: the large Change Working Time button, a panel
    ///  with Go To and Scroll To, and a panel with Agile and Custom Fields.
    ///</summary>
    internal class ProjectMoreGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_ChangeWorkingTimeButton;

        private RibbonUserControl m_userControlGotoScrollTo;
        private LeftImageLockableButtonItem m_GotoButton;
        private LeftImageLockableButtonItem m_ScrollToButton;

        private RibbonUserControl m_userControlAgileCustomFields;
        private LeftImageLockableButtonItem m_AgileButton;
        private LeftImageLockableButtonItem m_CustomFieldsButton;
        #endregion

        #region public properties
        public LockableButtonItem ChangeWorkingTimeButton
        {
            get { return m_ChangeWorkingTimeButton; }
        }

        public LeftImageLockableButtonItem GotoButton
        {
            get { return m_GotoButton; }
        }

        public LeftImageLockableButtonItem ScrollToButton
        {
            get { return m_ScrollToButton; }
        }

        public LeftImageLockableButtonItem AgileButton
        {
            get { return m_AgileButton; }
        }

        public LeftImageLockableButtonItem CustomFieldsButton
        {
            get { return m_CustomFieldsButton; }
        }

        public RibbonUserControl UserControlGotoScrollTo
        {
            get { return m_userControlGotoScrollTo; }
        }

        public RibbonUserControl UserControlAgileCustomFields
        {
            get { return m_userControlAgileCustomFields; }
        }
        #endregion

        public ProjectMoreGroup()
        {
            this.InitializeRibbonBar("ribbonBarProjectMoreGroup", "More");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_ChangeWorkingTimeButton.Text = Global.app.CreateButtonTitle("kChangeWorkingTime", 28, 80, "center", 0);
            m_GotoButton.LangKeyTitle = "kFRMGoTo";
            m_ScrollToButton.LangKeyTitle = "kScrollToTask";
            m_AgileButton.LangKeyTitle = "kAgileMethodology";
            m_CustomFieldsButton.LangKeyTitle = "kCustomFields";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_ChangeWorkingTimeButton = CreateLargeButton("m_ChangeWorkingTimeButton", "Change Working Time", Resources.ChangeWorkingTime, RibbonButtonItemType.ChangeWorkingTime);

            // The true/false flag sets the upper button of each pair: Go To over Scroll To, and
            // Agile over Custom Fields.
            m_GotoButton = CreateHalfSizeButton(130, Resources.GoTo, true, RibbonButtonItemType.GoTo);
            m_ScrollToButton = CreateHalfSizeButton(130, Resources.ScrollToTask, false, RibbonButtonItemType.ScrollToTask);
            m_AgileButton = CreateHalfSizeButton(130, Resources.planning, true, RibbonButtonItemType.AgileMethodology);
            // Custom Fields is created and placed, but no click handler is attached to it in this
            // class.
            m_CustomFieldsButton = CreateHalfSizeButton(130, Resources.FieldSettings, false, RibbonButtonItemType.CustomFields);

            m_ChangeWorkingTimeButton.Click += new EventHandler(this.ChangeWorkingTimeButton_Click);
            m_GotoButton.Click += new EventHandler(this.GotoButton_Click);
            m_ScrollToButton.Click += new EventHandler(this.ScrollToButton_Click);
            m_AgileButton.Click += new EventHandler(this.AgileButton_Click);

            // Both panels use 130, the same width given to their buttons.
            m_userControlGotoScrollTo = CreateUserControl(new Size(130, 90), m_GotoButton, m_ScrollToButton);
            m_userControlAgileCustomFields = CreateUserControl(new Size(130, 90), m_AgileButton, m_CustomFieldsButton);

            // The order of adding fixes the order in the bar: the large button, then the Go To
            // panel, then the Agile panel.
            this.Items.Add(m_ChangeWorkingTimeButton);
            AddUserControl(m_userControlGotoScrollTo);
            AddUserControl(m_userControlAgileCustomFields);
        }

        /// <summary>
        /// The grid of the dialog writes each change to the project calendar as it is made.
        /// </summary>
        private void ChangeWorkingTimeButton_Click(object sender, EventArgs e)
        {
            // The calendar is fetched from the file open at click time, not when the ribbon was
            // built, so a file opened later is still the one edited.
            using (ChangeWorkingTime dialog = new ChangeWorkingTime(Global.app.mFile.GetProjectCalendar()))
            {
                dialog.ShowDialog(Global.app);
            }
        }

        /// <summary>
        /// The dialog moves the active view to the ID or date typed on OK.
        /// </summary>
        private void GotoButton_Click(object sender, EventArgs e)
        {
            // The dialog receives the view that is active when the button is clicked.
            using (frmGoTo dialog = new frmGoTo(Global.app.activeView))
            {
                dialog.ShowDialog(Global.app);
            }
        }

        private void ScrollToButton_Click(object sender, EventArgs e)
        {
            // No dialog is shown; the active view scrolls straight to the task.
            Global.app.activeView.ScrollToTask();
        }

        /// <summary>
        /// The dialog writes the chosen methodology to the file on OK; the Scrum and Kanban tabs
        /// then follow it.
        /// </summary>
        private void AgileButton_Click(object sender, EventArgs e)
        {
            using (AgileMethodology dialog = new AgileMethodology(Global.app.mFile))
            {
                // Cancel or closing the window leaves the tabs as they are; only OK calls
                // ToggleAgileTabs.
                if (dialog.ShowDialog(Global.app) == DialogResult.OK)
                {
                    Global.app.ToggleAgileTabs();
                }
            }
        }
        #endregion
    }
}
