/*
 * Builds the Data group from five drop-down galleries and one toggle button, placed two per panel
 * in three 120-wide panels. CreateGallery makes each gallery by wrapping a half-size button in a
 * CustomDropdownButtonUserControl and making a click on that button open the drop-down. The
 * galleries are handed out through properties. The Auto Filter button flips a flag on the open
 * file and then asks the main window to switch the view over. SetLanguage reaches each gallery
 * caption through its Button, because the caption lives on the inner button and not on the
 * gallery.
 */
using System;
using System.Drawing;

using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Data ribbon bar group: the Sort, Outline, Filter, Group and Tables drop-downs and the Auto
    ///  Filter button, in three panels. The drop-downs open the popover items set on them, whose
    ///  galleries the main window fills.
    ///</summary>
    internal class ProjectDataGroup : RibbonBarGroup
    {
        #region private members
        private RibbonUserControl m_userControlSortOutline;
        private CustomDropdownButtonUserControl m_SortGallery;
        private CustomDropdownButtonUserControl m_OutlineGallery;

        private RibbonUserControl m_userControlFilterGroup;
        private CustomDropdownButtonUserControl m_FilterGallery;
        private CustomDropdownButtonUserControl m_GroupGallery;

        private RibbonUserControl m_userControlTablesAutoFilter;
        private CustomDropdownButtonUserControl m_TablesGallery;
        private LeftImageLockableButtonItem m_AutoFilterButton;
        #endregion

        #region public properties
        public LeftImageLockableButtonItem AutoFilter
        {
            get { return m_AutoFilterButton; }
        }

        public CustomDropdownButtonUserControl UserControlSortGallery
        {
            get { return m_SortGallery; }
        }

        public CustomDropdownButtonUserControl UserControlOutlineGallery
        {
            get { return m_OutlineGallery; }
        }

        public CustomDropdownButtonUserControl UserControlFilterGallery
        {
            get { return m_FilterGallery; }
        }

        public CustomDropdownButtonUserControl UserControlGroupGallery
        {
            get { return m_GroupGallery; }
        }

        public CustomDropdownButtonUserControl UserControlTablesGallery
        {
            get { return m_TablesGallery; }
        }
        #endregion

        public ProjectDataGroup()
        {
            this.InitializeRibbonBar("ribbonBarProjectDataGroup", "Data");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_SortGallery.Button.LangKeyTitle = "kFRMSort";
            m_OutlineGallery.Button.LangKeyTitle = "kOutline";
            m_FilterGallery.Button.LangKeyTitle = "kFRM_ViewDefinition_Filter";
            m_GroupGallery.Button.LangKeyTitle = "kFRM_ViewDefinition_Group";
            m_TablesGallery.Button.LangKeyTitle = "kTable";
            m_AutoFilterButton.LangKeyTitle = "kAutoFilter";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            // The true/false arguments alternate so each panel gets one top and one bottom item:
            // Sort over Outline, Filter over Group, and Tables over Auto Filter.
            m_SortGallery = CreateGallery(Resources.SortGallery, true, RibbonButtonItemType.SortGallery);
            m_OutlineGallery = CreateGallery(Resources.OutlineGallery, false, RibbonButtonItemType.OutlineGallery);
            m_FilterGallery = CreateGallery(Resources.FilterGallery, true, RibbonButtonItemType.FilterGallery);
            m_GroupGallery = CreateGallery(Resources.GroupGallery, false, RibbonButtonItemType.GroupGallery);
            m_TablesGallery = CreateGallery(Resources.TablesGallery, true, RibbonButtonItemType.TablesGallery);
            // Auto Filter is a plain half-size button, not a gallery, but it uses the same width
            // of 120 as the galleries beside it.
            m_AutoFilterButton = CreateHalfSizeButton(120, Resources.AutoFilter, false, RibbonButtonItemType.AutoFilter);
            m_AutoFilterButton.Click += new EventHandler(this.AutoFilterButton_Click);

            m_userControlSortOutline = CreateUserControl(new Size(120, 90), m_SortGallery, m_OutlineGallery);
            m_userControlFilterGroup = CreateUserControl(new Size(120, 90), m_FilterGallery, m_GroupGallery);
            // CreateUserControl takes a gallery and a plain button alike, so the last panel mixes
            // the two kinds.
            m_userControlTablesAutoFilter = CreateUserControl(new Size(120, 90), m_TablesGallery, m_AutoFilterButton);

            // Panels appear in the bar in the order they are added: Sort/Outline, then
            // Filter/Group, then Tables/Auto Filter.
            AddUserControl(m_userControlSortOutline);
            AddUserControl(m_userControlFilterGroup);
            AddUserControl(m_userControlTablesAutoFilter);
        }

        /// <summary>
        /// Turns the column headers' filter of the file on or off and fills the view again.
        /// </summary>
        private void AutoFilterButton_Click(object sender, EventArgs e)
        {
            // The handler reads and writes the same property, so each click reverses the last one:
            // false becomes true, then false again. The flag is flipped before SwitchToAutoFilter
            // is called, so anything that call reads from the file already holds the new state.
            Global.app.mFile.AutoFilterActive = !Global.app.mFile.AutoFilterActive;
            Global.app.SwitchToAutoFilter();
        }

        /// <summary>
        /// A drop-down without popover item; a click on its button drops down the same list as
        /// its arrow.
        /// </summary>
        private static CustomDropdownButtonUserControl CreateGallery(Bitmap image, bool isTopAnchor, RibbonButtonItemType type)
        {
            // The width of 120 matches the panels in which every gallery is placed.
            LeftImageLockableButtonItem button = CreateHalfSizeButton(120, image, isTopAnchor, type, true);
            CustomDropdownButtonUserControl gallery = new CustomDropdownButtonUserControl(button, null);
            // The lambda captures the local gallery, which is assigned before any click can
            // arrive, so each button opens its own drop-down.
            button.Click += (sender, e) => gallery.ShowPopover();
            return gallery;
        }
        #endregion
    }
}
