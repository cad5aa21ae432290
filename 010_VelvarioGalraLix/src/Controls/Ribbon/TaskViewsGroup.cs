/*
 * Builds the Task Views group of the ribbon's View tab. It is made of the Gantt Chart split
 * button, two 150 by 90 panels of half-size view buttons, and a third panel with the Other Views
 * drop-down. Most buttons switch the view by passing a language key to SwitchToView. Other Views
 * only opens a popover, whose Task Sheet and Task Form items switch the same way, while More Views
 * goes to the application's own handler. SetLanguage hands the split button's captions to the
 * split button itself and sets the rest here.
 */
using System;
using System.Drawing;

using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Task Views ribbon bar group of the View tab: the Gantt Chart split button, two panels of
    ///  task views and the Other Views drop-down.
    ///</summary>
    internal class TaskViewsGroup : RibbonBarGroup
    {
        #region private members
        /// <summary>
        /// The split button is added straight to Items, not placed in a panel, so it keeps its own
        /// full-height layout.
        /// </summary>
        private GanttChartSplitButton m_GanttChartButton;

        private RibbonUserControl m_userControlUsageNetwork;
        private LeftImageLockableButtonItem m_TaskUsageButton;
        private LeftImageLockableButtonItem m_NetworkDiagramButton;

        private RibbonUserControl m_userControlCalendarTimeline;
        private LeftImageLockableButtonItem m_EnhancedCalendarButton;
        private LeftImageLockableButtonItem m_TimelineButton;

        private RibbonUserControl m_userControlOtherViews;
        private LeftImageLockableButtonItem m_OtherViewsButton;
        private LockableButtonItemWithPopover m_OtherViewsPopover;
        private CustomDropdownButtonUserControl m_OtherViewsUserControl;
        private RibbonButtonItem m_TaskSheetButton;
        private RibbonButtonItem m_TaskFormButton;
        private RibbonButtonItem m_MoreViewsButton;
        #endregion

        #region public properties
        public LockableButtonItem GanttChartButton
        {
            get { return m_GanttChartButton; }
        }

        /// <summary>
        /// These three gallery buttons belong to the split button. The properties only pass them
        /// through, so they are valid once the constructor has built m_GanttChartButton.
        /// </summary>
        public LockableButtonItem GanttChartGalleryButton
        {
            get { return m_GanttChartButton.GanttChartGalleryButton; }
        }

        public LockableButtonItem TrackingGanttGalleryButton
        {
            get { return m_GanttChartButton.TrackingGanttGalleryButton; }
        }

        public LockableButtonItem RiskGalleryButton
        {
            get { return m_GanttChartButton.RiskGalleryButton; }
        }

        public LeftImageLockableButtonItem TaskUsageButton
        {
            get { return m_TaskUsageButton; }
        }

        public LeftImageLockableButtonItem NetworkDiagram
        {
            get { return m_NetworkDiagramButton; }
        }

        public LeftImageLockableButtonItem EnhancedCalendar
        {
            get { return m_EnhancedCalendarButton; }
        }

        public LeftImageLockableButtonItem Timeline
        {
            get { return m_TimelineButton; }
        }

        /// <summary>
        /// This hands out the wrapper rather than the button, so callers can reach the popover as
        /// well as the button.
        /// </summary>
        public CustomDropdownButtonUserControl OtherTaksViewCustomUserControlWithPopover
        {
            get { return m_OtherViewsUserControl; }
        }
        #endregion

        public TaskViewsGroup()
        {
            // The bar is set up before InitializeButtonsGroup adds the split button and the panels
            // to it.
            this.InitializeRibbonBar("ribbonBarTaskViews", "Task Views");
            this.InitializeButtonsGroup();
        }

        /// <summary>
        /// The split button sets its own captions. Popover items get their Text looked up once
        /// here, so a later language change needs another call.
        /// </summary>
        public void SetLanguage()
        {
            m_GanttChartButton.SetLanguage();
            m_TaskUsageButton.LangKeyTitle = "kView_Task_Usage";
            m_NetworkDiagramButton.LangKeyTitle = "kView_Network_Diagram";
            // The enhanced calendar is shown under the Calendar caption; its view keeps its own
            // name.
            m_EnhancedCalendarButton.LangKeyTitle = "kView_Calendar";
            m_TimelineButton.LangKeyTitle = "kView_Timeline";
            m_OtherViewsButton.LangKeyTitle = "kView_OtherViews";
            m_TaskSheetButton.Text = Global.lang.ValueForKey("kView_Task_Sheet");
            m_TaskFormButton.Text = Global.lang.ValueForKey("kView_Task_Form");
            m_MoreViewsButton.Text = Global.lang.ValueForKey("kView_MoreViews");
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_GanttChartButton = new GanttChartSplitButton("m_ViewGanttChartButton");

            // Width 150 matches the panel width used below.
            m_TaskUsageButton = CreateHalfSizeButton(150, Resources.TaskUsageView, true, RibbonButtonItemType.TaskUsage);
            m_NetworkDiagramButton = CreateHalfSizeButton(150, Resources.NetworkDiagramView, false, RibbonButtonItemType.NetworkDiagram);
            m_EnhancedCalendarButton = CreateHalfSizeButton(150, Resources.CalendarView, true, RibbonButtonItemType.EnhancedCalendar);
            m_TimelineButton = CreateHalfSizeButton(150, Resources.TimelineView, false, RibbonButtonItemType.Timeline);

            m_TaskUsageButton.Click += new EventHandler(this.TaskUsageButton_Click);
            m_NetworkDiagramButton.Click += new EventHandler(this.NetworkDiagramButton_Click);
            m_EnhancedCalendarButton.Click += new EventHandler(this.EnhancedCalendarButton_Click);
            m_TimelineButton.Click += new EventHandler(this.TimelineButton_Click);

            #region other views
            // Popover items are plain RibbonButtonItem instances. Setting ButtonTypeProperty makes
            // each one take its ribbon properties from the shared dictionary.
            m_TaskSheetButton = new RibbonButtonItem { Name = "m_TaskSheetButton", Text = "Task Sheet", ButtonTypeProperty = RibbonButtonItemType.TaskSheet };
            m_TaskFormButton = new RibbonButtonItem { Name = "m_TaskFormButton", Text = "Task Form", ButtonTypeProperty = RibbonButtonItemType.TaskForm };
            m_MoreViewsButton = new RibbonButtonItem { Name = "m_MoreViewsButton", Text = "More Views...", ButtonTypeProperty = RibbonButtonItemType.MoreViews };
            m_TaskSheetButton.Click += new EventHandler(this.TaskSheetButton_Click);
            m_TaskFormButton.Click += new EventHandler(this.TaskFormButton_Click);
            m_MoreViewsButton.Click += new EventHandler(this.MoreViewsButton_Click);

            // The popover is filled before the wrapper binds it to m_OtherViewsButton, so the
            // wrapper receives the complete list.
            m_OtherViewsPopover = new LockableButtonItemWithPopover { Name = "m_OtherTaskViewsPopover", Text = "Other Views" };
            m_OtherViewsPopover.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { m_TaskSheetButton, m_TaskFormButton, m_MoreViewsButton });

            // The trailing true appears here as on the other buttons that open a popover.
            m_OtherViewsButton = CreateHalfSizeButton(150, Resources.more_views_top, true, RibbonButtonItemType.OtherTaskViews, true);
            m_OtherViewsUserControl = new CustomDropdownButtonUserControl(m_OtherViewsButton, m_OtherViewsPopover);
            m_OtherViewsButton.Click += new EventHandler(this.OtherViewsButton_Click);
            #endregion

            #region add buttons to container
            m_userControlUsageNetwork = CreateUserControl(new Size(150, 90), m_TaskUsageButton, m_NetworkDiagramButton);
            m_userControlCalendarTimeline = CreateUserControl(new Size(150, 90), m_EnhancedCalendarButton, m_TimelineButton);
            // The third panel holds only the drop-down wrapper, so it has one item where the
            // others have two.
            m_userControlOtherViews = CreateUserControl(new Size(150, 90), m_OtherViewsUserControl);

            // Add order is display order.
            this.Items.Add(m_GanttChartButton);
            AddUserControl(m_userControlUsageNetwork);
            AddUserControl(m_userControlCalendarTimeline);
            AddUserControl(m_userControlOtherViews);
            #endregion
        }

        /// <summary>
        /// Each view is chosen by its language key. For example, Task Usage passes
        /// "kView_Task_Usage", the same key its caption uses.
        /// </summary>
        private void TaskUsageButton_Click(object sender, EventArgs e)
        {
            SwitchToView("kView_Task_Usage");
        }

        private void NetworkDiagramButton_Click(object sender, EventArgs e)
        {
            SwitchToView("kView_Network_Diagram");
        }

        private void EnhancedCalendarButton_Click(object sender, EventArgs e)
        {
            SwitchToView("kView_EnhancedCalendar");
        }

        private void TimelineButton_Click(object sender, EventArgs e)
        {
            SwitchToView("kView_Timeline");
        }

        private void OtherViewsButton_Click(object sender, EventArgs e)
        {
            m_OtherViewsUserControl.ShowPopover();
        }

        private void TaskSheetButton_Click(object sender, EventArgs e)
        {
            SwitchToView("kView_Task_Sheet");
        }

        private void TaskFormButton_Click(object sender, EventArgs e)
        {
            SwitchToView("kView_Task_Form");
        }

        /// <summary>
        /// Unlike the other items, More Views does not switch the view here; the sender and
        /// arguments go unchanged to the application's handler.
        /// </summary>
        private void MoreViewsButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemMoreViews_Click(sender, e);
        }
        #endregion
    }
}
