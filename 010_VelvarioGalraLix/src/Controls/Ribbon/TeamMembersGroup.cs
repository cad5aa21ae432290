/*
 * Builds the team ribbon group: a large Assign split button whose sub-items hold a two-button
 * gallery, plus a panel with Work Schedule Calendar and Team Member Planner buttons. Construction
 * first fills an image list from the resources of the MainSolo type, then styles the group, then
 * creates the buttons. The list must be filled first because the Assign button and both gallery
 * buttons take their icon from it. The gallery is built from the inside out: its two buttons exist
 * before they are added to it, and the gallery exists before it joins Assign's sub-items. Every
 * click handler passes sender and args on to a Global.app method.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing; 

using DevComponents.DotNetBar;

using ValdeTra.src.util;

using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Utils;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Team Members ribbon bar group.
    ///</summary>
    public class TeamMembersGroup : RibbonBarGroup
    {
        #region private members
        /// <summary>
        /// This list is created with the object but stays empty until Initialize sets its
        /// ImageStream. Before that, reading Images[2] would throw ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();

        /// <summary>
        /// Holds the Team Members and Resource buttons and is added to m_AssignButton's SubItems.
        /// </summary>
        private GalleryContainer m_AssignGallery;
        /// <summary>
        /// This is a split button: m_AssignGallery sits in its SubItems, and its own Click is
        /// handled as well.
        /// </summary>
        private LockableButtonItem m_AssignButton;        
        private LockableButtonItem m_TeamMembersGalleryButton;
        private LockableButtonItem m_ResourceGalleryButton;

        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_WorkScheduleCalendarButton;
        private LeftImageLockableButtonItem m_TeamMemberPlannerButton;
        #endregion

        #region public properties
        /// <summary>
        /// Returns the same object as TeamMembersGalleryButton below.
        /// </summary>
        public LockableButtonItem TeamMembersButton
        {
            get { return m_TeamMembersGalleryButton;}
        }

        /// <summary>
        /// Reads the container item of the two-button panel, which is assigned during construction.
        /// </summary>
        public ControlContainerItem TeamSchedulingContainer
        {
            get { return m_userControl.ControlContainer; }
        }

        public LockableButtonItem TeamMembersGalleryButton
        {
            get { return m_TeamMembersGalleryButton; }
        }

        public LockableButtonItem ResourceGalleryButton
        {
            get { return m_ResourceGalleryButton; }
        }

        public LockableButtonItem AssignButton
        {
            get { return m_AssignButton; }
        }
       
        /// <summary>
        /// Returned typed as Button, so callers cannot reach ButtonTypeProperty or LangKeyTitle
        /// through this property.
        /// </summary>
        public Button WorkScheduleCalendarButton
        {
            get { return m_WorkScheduleCalendarButton; }
        }

        public Button TeamMemberPlannerButton
        {
            get { return m_TeamMemberPlannerButton; }
        }
        #endregion

        public TeamMembersGroup()
        {
            this.Initialize();
        }

        /// <summary>
        /// Assign and both gallery buttons get full titles from CreateButtonTitle with identical
        /// layout arguments. The panel buttons only get keys in LangKeyTitle.
        /// </summary>
        public void SetLanguage()
        {
            m_AssignButton.Text = Global.app.CreateButtonTitle("kAssign", 28, 80, "center", 0);
            m_WorkScheduleCalendarButton.LangKeyTitle = "kTeamScheduling_WorkScheduleCalendar";
            m_TeamMemberPlannerButton.LangKeyTitle = "kTeamScheduling_TeamMemberPlanner";
            
            m_TeamMembersGalleryButton.Text = Global.app.CreateButtonTitle("BravarenDlg_SaveForShare_Title2", 28, 80, "center", 0);
            m_ResourceGalleryButton.Text = Global.app.CreateButtonTitle("kFRMTaskInfo_Resources", 28, 80, "center", 0);
        }

        #region private functions
        private void Initialize()
        {
            // Reads the stream stored under imageListRibbonTeam.ImageStream among the resources of
            // MainSolo. This must come before InitializeButtonsGroup, which indexes the list.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainSolo));
            ImageListStreamer imgListStreamer = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListRibbonTeam.ImageStream");
            imageList.ImageStream = imgListStreamer;
            this.InitializeRibbonBarTeamMembers();
            this.InitializeButtonsGroup();
        }

        private void InitializeRibbonBarTeamMembers()
        {
            // Square corners on every style, a hidden title and left docking. Unlike
            // TeamLevelingGroup, no Size is set here.
            this.AutoOverflowEnabled = false;
            this.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ContainerControlProcessDialogKey = true;
            this.Dock = DockStyle.Left;
            this.DragDropSupport = true;
            this.LicenseKey = Util.ButtonsGroupLicenseKey;
            this.Location = new Point(3, 0);
            this.Name = "ribbonBarTeamMembers";
            this.Style = eDotNetBarStyle.Windows7;
            this.TabIndex = 0;
            this.Text = "Team";
            this.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TitleVisible = false;
        }

        private void InitializeButtonsGroup()
        {
            // Takes index 2 of the image list, the same index the Team Members gallery button
            // reads.
            Bitmap teamMembersIcon = (Bitmap)imageList.Images[2];
            #region m_AssignButton
            // SplitButton and IsPopoverButton are set here. The button has no Text until
            // SetLanguage assigns one.
            m_AssignButton = new LockableButtonItem
            {
                Image = teamMembersIcon,
                CanCustomize = false,
                HotForeColor = Color.Black,
                ImagePaddingVertical = 5,
                ImagePosition = DevComponents.DotNetBar.eImagePosition.Top,
                ImageFixedSize = new Size(40, 40),
                IsInSubitemsGallery = false,
                SplitButton = true,
                ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near,
                SubItemsExpandWidth = 14,
                Name = "buttonItemAssign",
                ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.Assign,
                IsPopoverButton = true
            };

            #endregion

            // Both panel buttons are 180 by 20, the same width as the 180-wide panel built below.
            // The first passes true as the fourth argument and the second passes false.
            m_WorkScheduleCalendarButton = new LeftImageLockableButtonItem(180, 20, Resources.ic_team_workschedulecalendar, true, false, false);
            m_TeamMemberPlannerButton = new LeftImageLockableButtonItem(180, 20, Resources.ic_team_teammemberplanner, false, false, false);

            m_WorkScheduleCalendarButton.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.WorkScheduleCalendar;
            m_TeamMemberPlannerButton.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.TeamMemberPlanner;

            // Assign's Click and the Team Members gallery button's Click both end in the same
            // Global.app method.
            m_AssignButton.Click += new EventHandler(AssignButton_Click);
            m_WorkScheduleCalendarButton.Click += new EventHandler(WorkScheduleCalendarButton_Click);
            m_TeamMemberPlannerButton.Click += new EventHandler(TeamMemberPlannerButton_Click);
            
            #region add buttons to container
            // The panel is 180 by 90. ResumeLayout(false) resumes layout without an immediate
            // layout pass.
            m_userControl = new RibbonUserControl(new Size(180, 90));
            m_userControl.Controls.Add(m_WorkScheduleCalendarButton);
            m_userControl.Controls.Add(m_TeamMemberPlannerButton);
            m_userControl.ResumeLayout(false);
            
            // Must run before the AddRange below, because m_AssignGallery is not assigned until
            // this call.
            InitializeAssignGallery();
            m_AssignButton.SubItems.AddRange(new BaseItem[] { m_AssignGallery});
            // Assign is added to Items before AddUserControl receives the panel.
            this.Items.Add(m_AssignButton);
            AddUserControl(m_userControl);
            #endregion
        }

        private void InitializeAssignGallery()
        {
            // The gallery has a fixed size of 200 by 85, which leaves room for two 85-wide buttons
            // (170 in total). EnableGalleryPopup is turned off.
            m_AssignGallery = new GalleryContainer()
            {
                MinimumSize = new Size(200, 85),
                DefaultSize = new Size(200, 85),
                EnableGalleryPopup = false,
                Name = "m_AssignGallery",
                Text = "Assign"
            };
            m_AssignGallery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            m_AssignGallery.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            
            // Both gallery buttons must exist before the SubItems.Add calls below, which add Team
            // Members first and Resource second.
            InitializeTeamMembersGallery();
            InitializeResourceGallery();
            
            m_AssignGallery.SubItems.Add(m_TeamMembersGalleryButton);
            m_AssignGallery.SubItems.Add(m_ResourceGalleryButton);
        }

        private void InitializeTeamMembersGallery()
        {
            Bitmap teamMembersIcon = (Bitmap)imageList.Images[2];
            
            // An 85-square gallery item with a 40 by 40 icon above its text. It shares Category
            // TEAM with the Resource item.
            m_TeamMembersGalleryButton = new LockableButtonItem
            {
                Category = "TEAM",
                FixedSize = new Size(85, 85),
                HotForeColor = Color.Black,
                Image = teamMembersIcon,
                ImageFixedSize = new System.Drawing.Size(40, 40),
                ImagePaddingVertical = 5,
                ImagePosition = DevComponents.DotNetBar.eImagePosition.Top,
                IsInSubitemsGallery = true, 
                ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near,
                Name = "m_TeamMembersGalleryButton",
                Text = "Team Members",
                SubItemsExpandWidth = 14,
                ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.TeamMembers
            };
            // Alt+F11 is registered as a shortcut on this gallery item.
            m_TeamMembersGalleryButton.Shortcuts.Add(eShortcut.AltF11);
            m_TeamMembersGalleryButton.Click += new EventHandler(TeamMembersGalleryButton_Click);
        }

        private void InitializeResourceGallery()
        {
            Bitmap resourceIcon = (Bitmap)imageList.Images[2];
            
            // Built the same way as the Team Members item, but tagged Resources and wired to a
            // different handler.
            m_ResourceGalleryButton = new LockableButtonItem
            {
                Category = "TEAM",
                FixedSize = new Size(85, 85),
                HotForeColor = Color.Black,
                Image = resourceIcon,
                ImageFixedSize = new System.Drawing.Size(40, 40),
                ImagePaddingVertical = 5,
                ImagePosition = DevComponents.DotNetBar.eImagePosition.Top,
                IsInSubitemsGallery = true, 
                ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near,
                Name = "m_ResourceGalleryButton" ,
                Text = "Resource",
                SubItemsExpandWidth = 14,
                ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.Resources
            };
            m_ResourceGalleryButton.Click += new EventHandler(ResourceGalleryButton_Click);
        }

        /// <summary>
        /// Has the same target as TeamMembersGalleryButton_Click below, so pressing Assign and
        /// choosing Team Members both reach one method.
        /// </summary>
        private void AssignButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemAssignTeamMember_Click(sender, e);
        }

        private void TeamMembersGalleryButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemAssignTeamMember_Click(sender, e);
        }

        /// <summary>
        /// Choosing Resource goes to a separate Global.app method from the one used by Team
        /// Members.
        /// </summary>
        private void ResourceGalleryButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemAssignResource_Click(sender, e);
        }

        private void WorkScheduleCalendarButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemWorkScheduleCalendar_Click(sender, e);
        }

        private void TeamMemberPlannerButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemTeamMemberPlanner_Click(sender, e);
        }
        #endregion
    }
}
