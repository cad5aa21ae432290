/*
 * Builds a ribbon group for resource actions: a large Resource Information button plus a panel
 * with Delete and Resource Notes buttons. InitializeButtonGroup fills a local image list from the
 * resources of MainSolo and takes all three icons from it by index. It then creates the buttons,
 * wires each Click to a handler that passes sender and args on to a Global.app method, and
 * attaches them. Styling runs first from the constructor, and SetLanguage later replaces the
 * placeholder text and sets the panel buttons' language keys.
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
    ///  Team Resource ribbon bar group.
    ///</summary>
    internal class TeamResourceGroup : RibbonBarGroup
    {
        #region private members
        /// <summary>
        /// Large top-image button added to Items, with Shift+F2 registered as its shortcut.
        /// </summary>
        private LockableButtonItem m_ResourceInformation;
        
        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_DeleteButton;
        private LeftImageLockableButtonItem m_ResourceNotesButton;
        #endregion

        #region public properties
        public LockableButtonItem ResourceInformation
        {
            get { return m_ResourceInformation; }
        }

        /// <summary>
        /// Returned with its full type, so callers can reach ButtonTypeProperty and LangKeyTitle,
        /// unlike the Button-typed properties in TeamLevelingGroup.
        /// </summary>
        public LeftImageLockableButtonItem DeleteButton
        {
            get { return m_DeleteButton; }
        }

        public LeftImageLockableButtonItem ResourceNotesButton
        {
            get { return m_ResourceNotesButton; }
        }
        #endregion

        public TeamResourceGroup()
        {
            this.Initialize();
        }

        /// <summary>
        /// Only the large button gets a title built by CreateButtonTitle. The panel buttons get
        /// only keys.
        /// </summary>
        public void SetLanguage()
        {
            m_ResourceInformation.Text = Global.app.CreateButtonTitle("kFRMResourceInfo", 28, 80, "center", 0);
            m_DeleteButton.LangKeyTitle = "kDelete";
            m_ResourceNotesButton.LangKeyTitle = "Tooltip_Team_ResourceNotes_Title";
        }

        #region private functions
        private void Initialize()
        {
            this.InitializeRibbonBarResource();
            this.InitializeButtonGroup();
        }

        private void InitializeRibbonBarResource()
        {
            this.AutoOverflowEnabled = false;
            this.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ContainerControlProcessDialogKey = true;
            this.Dock = DockStyle.Left;
            this.DragDropSupport = true;
            this.LicenseKey = Util.ButtonsGroupLicenseKey;
            this.Location = new Point(3, 0);
            // The group size is fixed at 240 by 90, and no Name is set here.
            this.Size = new Size(240, 90);
            this.Style = eDotNetBarStyle.Windows7;
            this.TabIndex = 0;
            this.Text = "Team";
            this.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TitleVisible = false;
        }

        private void InitializeButtonGroup()
        {
            // The image list is built per instance inside this method and is not kept in a field.
            // Only the bitmaps read from it are kept, inside the buttons.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainSolo));
            ImageListStreamer imgListStreamer = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListRibbonTeam.ImageStream");
            System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();
            imageList.ImageStream = imgListStreamer;

            // Reads indices 0, 1 and 4. The stream must hold at least five images, or Images[4]
            // throws ArgumentOutOfRangeException.
            Bitmap  resourceInformationIcon = (Bitmap)imageList.Images[0],
                    resourceNotesIcon = (Bitmap)imageList.Images[1],
                    resourceDeleteIcon = (Bitmap)imageList.Images[4];

            // Both panel buttons are 140 by 22, the same width as the 140-wide panel. Delete
            // passes true as the fourth argument and Notes passes false.
            m_DeleteButton = new LeftImageLockableButtonItem(140, 22, resourceDeleteIcon, true, false, false);
            m_ResourceNotesButton = new LeftImageLockableButtonItem(140, 22, resourceNotesIcon, false, false, false);

            m_DeleteButton.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.Delete;
            m_ResourceNotesButton.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.ResourceNotes;

            #region m_ResourceInformation
            // Text is an English placeholder that SetLanguage replaces. The icon comes from index
            // 0 of the list.
            m_ResourceInformation = new LockableButtonItem
            {
                CanCustomize = false,
                HotForeColor = Color.Black,
                ImagePaddingVertical = 5,
                ImagePosition = DevComponents.DotNetBar.eImagePosition.Top,
                ImageFixedSize = new Size(40, 40),
                IsInSubitemsGallery = false,
                SplitButton = false,
                ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near,
                Text = "Resource Information",
                SubItemsExpandWidth = 14,
                Image = resourceInformationIcon,
                ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.ResourceInformation
            };
            m_ResourceInformation.Shortcuts.Add(eShortcut.ShiftF2);
            m_ResourceInformation.Click +=new EventHandler(this.ResourceInformationButton_Click);
            #endregion

            m_DeleteButton.Click += new EventHandler(this.DeleteButton_Click);
            m_ResourceNotesButton.Click += new EventHandler(this.ResourceNotesButton_Click);

            #region add buttons to container
            // Delete is added to the panel before Notes, in the same order they were created.
            m_userControl = new RibbonUserControl(new Size(140, 90));
            m_userControl.Controls.Add(m_DeleteButton);
            m_userControl.Controls.Add(m_ResourceNotesButton);
            m_userControl.ResumeLayout(false);
            
            // The large button enters Items first, then AddUserControl receives the panel.
            this.Items.Add(m_ResourceInformation);
            AddUserControl(m_userControl);
            #endregion
        }

        /// <summary>
        /// Each handler in this region passes its sender and args unchanged to one Global.app
        /// method.
        /// </summary>
        private void ResourceInformationButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemResourceInfo_Click(sender, e);
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemDeleteItem_Click(sender, e);
        }

        private void ResourceNotesButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemResourceNotes_Click(sender, e);
        }
        #endregion
    }
}
