/*
 * Builds the Current Selection group of the ribbon's Timeline tab. It holds a large Existing Tasks
 * button and a 150 by 90 panel with Display as Bar and Display as Callout. Every button hands its
 * click to the timeline screen's controller, which is looked up at click time. SetLanguage sets
 * all three captions.
 */
using System.Drawing;

using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Current Selection ribbon bar group of the Timeline tab: the large Existing Tasks button and
    ///  a panel with Display as Bar and Display as Callout.
    ///</summary>
    internal class TimelineTaskGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_ExistingTasksButton;

        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_DisplayAsBarButton;
        private LeftImageLockableButtonItem m_DisplayAsCalloutButton;
        #endregion

        public TimelineTaskGroup()
        {
            this.InitializeRibbonBar("ribbonBarTimelineFormatTask", "Current Selection");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            // The large button gets a title built by Global.app.CreateButtonTitle, unlike the
            // half-size buttons, which take a key in LangKeyTitle.
            m_ExistingTasksButton.Text = Global.app.CreateButtonTitle("kTimeline_Ribbon_Existing_Task", 28, 80, "center", 0);
            m_DisplayAsBarButton.LangKeyTitle = "kTimeline_Ribbon_Display_as_Bar";
            m_DisplayAsCalloutButton.LangKeyTitle = "kTimeline_Ribbon_Display_as_Callout";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            // The large button is added straight to Items, outside the panel, just like the Gantt
            // split button of the View tab.
            m_ExistingTasksButton = CreateLargeButton("m_ExistingTasksButton", "Existing Tasks", Resources.TimelineExistingTasks, RibbonButtonItemType.TimelineExistingTasks);
            m_DisplayAsBarButton = CreateHalfSizeButton(150, Resources.TimelineDisplayAsBar, true, RibbonButtonItemType.TimelineDisplayAsBar);
            m_DisplayAsCalloutButton = CreateHalfSizeButton(150, Resources.TimelineDisplayAsCallout, false, RibbonButtonItemType.TimelineDisplayAsCallout);
            // Each lambda reads Global.app._timelineScreen on every click, so it always reaches
            // the current screen's controller.
            m_ExistingTasksButton.Click += (sender, e) => Global.app._timelineScreen.Controller.ShowAddExistingTasksDialog();
            m_DisplayAsBarButton.Click += (sender, e) => Global.app._timelineScreen.Controller.DisplayAsTaskBar();
            m_DisplayAsCalloutButton.Click += (sender, e) => Global.app._timelineScreen.Controller.DisplayAsCallout();

            m_userControl = CreateUserControl(new Size(150, 90), m_DisplayAsBarButton, m_DisplayAsCalloutButton);

            // Add order is display order: the large button comes first, then the panel.
            this.Items.Add(m_ExistingTasksButton);
            AddUserControl(m_userControl);
        }
        #endregion
    }
}
