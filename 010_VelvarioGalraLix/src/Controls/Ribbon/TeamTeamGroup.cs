/*
 * Builds the team-management ribbon group: two large buttons, Add Member and Import Team, followed
 * by a panel with Manage Team and Manage Account buttons. Unlike the other groups in this folder,
 * it docks to the right. InitializeButtonsGroup fills a local image list from the resources of
 * MainSolo for the two large icons, while the panel buttons take their images directly from the
 * project resources. Each Click is passed with its sender and args to a Global.app method, and
 * SetLanguage replaces the placeholder text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing; 

using DevComponents.DotNetBar;

using ValdeTra.src.util;

using Velvario.GalraLix.Utils;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Team-Team ribbon bar group.
    ///</summary>
    public class TeamTeamGroup : RibbonBarGroup
    {
        #region private members
        /// <summary>
        /// Large buttons that are added to Items in the order Add Member, then Import Team.
        /// </summary>
        private LockableButtonItem m_ImportTeamButton;
        private LockableButtonItem m_AddMemberButton;

        /// <summary>
        /// Panel for the two left-image buttons, handed to AddUserControl after both large buttons.
        /// </summary>
        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_ManageTeamButton;
        private LeftImageLockableButtonItem m_ManageAccountButton;
        #endregion

        #region public properties
        public LockableButtonItem ImportTeamButton
        {
            get { return m_ImportTeamButton; }
        }

        public LockableButtonItem AddMemberButton
        {
            get { return m_AddMemberButton; }
        }

        /// <summary>
        /// Returned with its full type, as is ManageAccountButton below.
        /// </summary>
        public LeftImageLockableButtonItem ManageTeamButton
        {
            get { return m_ManageTeamButton; }
        }

        public LeftImageLockableButtonItem ManageAccountButton
        {
            get { return m_ManageAccountButton; }
        }
        #endregion

        public TeamTeamGroup()
        {
            this.Initialize();
        }

        /// <summary>
        /// Both large buttons get titles built by CreateButtonTitle with the same layout arguments.
        /// The panel buttons only get keys.
        /// </summary>
        public void SetLanguage()
        {
            m_AddMemberButton.Text = Global.app.CreateButtonTitle("kBravaren_AddTeamMember", 28, 80, "center", 0);
            m_ImportTeamButton.Text = Global.app.CreateButtonTitle("Bravaren_ImportTeam", 28, 80, "center", 0);
            m_ManageTeamButton.LangKeyTitle = "Bravaren_ManageTeam";
            m_ManageAccountButton.LangKeyTitle = "kUPS_ManageAccount";
        }

        #region private functions
        private void Initialize()
        {
            this.InitializeRibbonBarTeamTeam();
            this.InitializeButtonsGroup();
        }

        private void InitializeRibbonBarTeamTeam()
        {
            this.AutoOverflowEnabled = false;
            this.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ContainerControlProcessDialogKey = true;
            this.Dock = DockStyle.Right;
            this.DragDropSupport = true;
            this.LicenseKey = Util.ButtonsGroupLicenseKey;
            this.Location = new Point(3, 0);
            this.Name = "ribbonBarTeamTeam";
            this.Style = eDotNetBarStyle.Windows7;
            this.TabIndex = 0;
            this.Text = "Team";
            this.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TitleVisible = false;
        }

        private void InitializeButtonsGroup()
        {
            // The image list here is local and is not kept after this method returns, unlike in
            // TeamMembersGroup.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainSolo));
            ImageListStreamer imgListStreamer = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListRibbonTeam.ImageStream");
            System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();
            imageList.ImageStream = imgListStreamer;

            // Index 5 is the highest used here, so the stream must hold at least six images, or
            // Images[5] throws ArgumentOutOfRangeException.
            Bitmap  importIcon = (Bitmap)imageList.Images[5],
                    addResourceIcon = (Bitmap)imageList.Images[3];

            #region m_AddMemberButton
            // ImagePaddingHorizontal is set only on this button. Both large buttons here use a
            // vertical padding of 7, while the large buttons in the other groups use 5.
            m_AddMemberButton = new LockableButtonItem
            {
                CanCustomize = false,
                HotForeColor = Color.Black,
                ImagePaddingVertical = 7,
                ImagePaddingHorizontal = 5,
                ImagePosition = DevComponents.DotNetBar.eImagePosition.Top,
                Image = addResourceIcon,
                ImageFixedSize = new Size(40, 40),
                IsInSubitemsGallery = false,
                SplitButton = false,
                ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near,
                Name = "m_AddMemberButton",
                Text = "Add Member",
                SubItemsExpandWidth = 14,
                ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.AddMember
            };

            m_AddMemberButton.Click += new EventHandler(this.AddMemberButton_Click);
            #endregion

            #region m_ImportTeamButton
            // Styled like Add Member but without the horizontal padding. Its Text is a placeholder
            // until SetLanguage runs.
            m_ImportTeamButton = new LockableButtonItem
            {
                CanCustomize = false,
                HotForeColor = Color.Black,
                ImagePaddingVertical = 7,
                ImagePosition = DevComponents.DotNetBar.eImagePosition.Top,
                Image = importIcon,
                ImageFixedSize = new Size(40, 40),
                IsInSubitemsGallery = false,
                SplitButton = false,
                ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near,
                Name = "m_ImportTeamButton",
                Text = "Import Team",
                SubItemsExpandWidth = 14,
                ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.ImportTeam
            };

            m_ImportTeamButton.Click += new EventHandler(this.ImportTeamButton_Click);
            #endregion

            // Both panel buttons are 145 wide, the same width as the 145-wide panel, but their
            // heights differ: 20 and 21. Manage Team passes true as the fourth argument and Manage
            // Account passes false.
            m_ManageTeamButton = new LeftImageLockableButtonItem(145, 20, Properties.Resources.ManageTeam, true, false, false);
            m_ManageAccountButton = new LeftImageLockableButtonItem(145, 21, Properties.Resources.manageacc, false, false, false);
            
            m_ManageTeamButton.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.ManageTeam;
            m_ManageAccountButton.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.ManageAccount;

            m_ManageTeamButton.Click += new EventHandler(this.ManageTeamButton_Click);
            m_ManageAccountButton.Click += new EventHandler(this.ManageAccountButton_Click);
            
            #region add buttons to container
            // The panel is 145 by 90. ResumeLayout(false) resumes layout without an immediate
            // layout pass.
            m_userControl = new RibbonUserControl(new Size(145, 90));
            m_userControl.Controls.Add(m_ManageTeamButton);
            m_userControl.Controls.Add(m_ManageAccountButton);
            m_userControl.ResumeLayout(false);
            
            // Add Member is added before Import Team, and the panel is added last.
            this.Items.Add(m_AddMemberButton);
            this.Items.Add(m_ImportTeamButton);
            AddUserControl(m_userControl);
            #endregion
        }

        /// <summary>
        /// Each handler in this region passes sender and args unchanged to one Global.app method.
        /// </summary>
        private void AddMemberButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemAddMember_Click(sender, e);
        }

        private void ImportTeamButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemImportTeam_Click(sender, e);
        }

        private void ManageTeamButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemManageTeam_Click(sender, e);
        }

        private void ManageAccountButton_Click(object sender, EventArgs e)
        {
            // The only link between the Manage Account button and buttonItemUPSManage_Click is
            // this line.
            Global.app.buttonItemUPSManage_Click(sender, e);
        }
        #endregion
    }
}
