/*
 * Builds the leveling ribbon group, which holds one large button and a small panel with two
 * left-image buttons. The constructor first styles the group and then creates the three buttons,
 * wires their Click events and attaches them, so every field is set once construction ends. Each
 * click handler passes its sender and args unchanged to a matching method on Global.app.
 * SetLanguage replaces the English placeholder text with localized titles, and each call assigns
 * them again.
 */
using System;
using System.Windows.Forms;
using System.Drawing; 

using DevComponents.DotNetBar;

using ValdeTra.src.util;

using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Utils;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Team Leveling ribbon bar group.
    ///</summary>
    internal class TeamLevelingGroup : RibbonBarGroup
    {
        #region private members
        /// <summary>
        /// Large button with its image above the text. It is created in InitializeButtonGroup and
        /// added directly to the group's Items, not to the panel.
        /// </summary>
        private LockableButtonItem m_LevelResource;
        
        /// <summary>
        /// Panel that hosts the two small buttons. It is passed to AddUserControl instead of being
        /// added to Items.
        /// </summary>
        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_LevelAllButton;
        private LeftImageLockableButtonItem m_ClearLevelingButton;
        #endregion

        #region public properties
        /// <summary>
        /// Reads the container item of the panel. m_userControl is assigned during construction, so
        /// this property can be read on any instance.
        /// </summary>
        public ControlContainerItem TeamLevelingContainer
        {
            get { return m_userControl.ControlContainer ; }
        }

        public LockableButtonItem LevelResource
        {
            get { return m_LevelResource; }
        }

        /// <summary>
        /// The item is returned typed as Button, so callers see only Button members and not
        /// ButtonTypeProperty or LangKeyTitle.
        /// </summary>
        public Button LevelAllButton
        {
            get { return m_LevelAllButton; }
        }

        public Button ClearLevelingButton
        {
            get { return m_ClearLevelingButton; }
        }
        #endregion

        public TeamLevelingGroup()
        {
            this.Initialize();
        }

        /// <summary>
        /// The large button's title is built by CreateButtonTitle from a key and fixed layout
        /// arguments. The two small buttons only get a key in LangKeyTitle.
        /// </summary>
        public void SetLanguage()
        {
            m_LevelResource.Text = Global.app.CreateButtonTitle("kResourceLveling_LevelResource", 28, 80, "center", 0);
            m_LevelAllButton.LangKeyTitle = "kResourceLveling_LevelAll";
            m_ClearLevelingButton.LangKeyTitle = "kResourceLveling_ClearLeveling";
        }

        #region private functions
        /// <summary>
        /// Group styling runs before the buttons are created. Both steps run from the constructor.
        /// </summary>
        private void Initialize()
        {
            this.InitializeRibbonBarLeveling();
            this.InitializeButtonGroup();
        }

        private void InitializeRibbonBarLeveling()
        {
            this.AutoOverflowEnabled = false;
            this.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ContainerControlProcessDialogKey = true;
            this.Dock = DockStyle.Left;
            this.DragDropSupport = true;
            this.LicenseKey = Util.ButtonsGroupLicenseKey;
            this.Location = new Point(3, 0);
            this.Name = "ribbonBarLeveling";
            // The group size is fixed at 561 by 92, and AutoOverflowEnabled is turned off above.
            this.Size = new Size(561, 92);
            this.Style = eDotNetBarStyle.Windows7;
            this.TabIndex = 0;
            this.Text = "Leveling";
            this.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TitleVisible = false;
        }

        private void InitializeButtonGroup()
        {
            // Both small buttons are 130 by 22, the same width as the 130-wide panel built below.
            // The first button passes true as the fourth argument and the second passes false.
            m_LevelAllButton = new LeftImageLockableButtonItem(130, 22, Resources.LevelNow, true, false, false);
            m_ClearLevelingButton = new LeftImageLockableButtonItem(130, 22, Resources.LevelingClear, false, false, false);

            // Each item is tagged with its RibbonButtonItemType value, and that value stays on the
            // item.
            m_LevelAllButton.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.LevelAll;
            m_ClearLevelingButton.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.ClearLeveling;

            #region m_LevelResource            
            // The icon is drawn above the text at a fixed 40 by 40. The Text here is an English
            // placeholder that SetLanguage overwrites.
            m_LevelResource = new LockableButtonItem
            {
                CanCustomize = false,
                HotForeColor = Color.Black,
                ImagePaddingVertical = 5,
                ImagePosition = DevComponents.DotNetBar.eImagePosition.Top,
                ImageFixedSize = new Size(40, 40),
                IsInSubitemsGallery = false,
                SplitButton = false,
                ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Near,
                Name = "m_LevelResource",
                Text = "Level Resource",
                SubItemsExpandWidth = 14,
                Image = Resources.LevelResource
            };
            m_LevelResource.ButtonTypeProperty = RibbonButtonItemsManager.RibbonButtonItemType.LevelResources;

            m_LevelResource.Click += new EventHandler(this.LevelResourceButton_Click);
            #endregion

            m_LevelAllButton.Click += new EventHandler(this.LevelAllButton_Click);
            m_ClearLevelingButton.Click += new EventHandler(this.ClearLevelingButton_Click);

            #region add buttons to container
            // The panel is 130 wide, the same as the buttons, and 90 high, which fits two 22-high
            // buttons. ResumeLayout(false) resumes layout without forcing an immediate layout
            // pass.
            m_userControl = new RibbonUserControl(new Size(130, 90));
            m_userControl.Controls.Add(m_LevelAllButton);
            m_userControl.Controls.Add(m_ClearLevelingButton);
            m_userControl.ResumeLayout(false);
            
            // The large button goes into Items before AddUserControl receives the panel.
            this.Items.Add(m_LevelResource);
            AddUserControl(m_userControl);
            #endregion
        }

        /// <summary>
        /// Passes the original sender and args unchanged to Global.app. The two handlers below
        /// follow the same pattern for their own buttons.
        /// </summary>
        private void LevelResourceButton_Click(object sender, EventArgs e)
        {
            Global.app.ButtonItemLevelingResources_Click(sender, e);
        }

        private void LevelAllButton_Click(object sender, EventArgs e)
        {
            Global.app.ButtonItemLevelingAll_Click(sender, e);
        }

        private void ClearLevelingButton_Click(object sender, EventArgs e)
        {
            Global.app.ButtonItemLevelingClear_Click(sender, e);
        }
 
        #endregion
    }
}
