/*
 * Builds the Editing group of the ribbon's Task tab as two 110 by 90 panels, each holding two
 * half-size buttons. The constructor creates every item, so SetLanguage can be called on it at any
 * time afterwards. Find and Fill do not act themselves; each is paired with a popover through a
 * CustomDropdownButtonUserControl, and a click only shows that popover. Fill Down and Select All
 * act on the grid of Global.app.activeView. Delete hands the click to the application's own
 * handler.
 */
using System;
using System.Drawing;

using DevComponents.DotNetBar;
using ValdeTra.support.Fill;

using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Screens;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Editing ribbon bar group of the Task tab: a panel with the Find and Fill drop-downs and a
    ///  panel with Delete and Select All.
    ///</summary>
    internal class TaskSelectionGroup : RibbonBarGroup
    {
        #region private members
        /// <summary>
        /// Panel holding the Find and Fill drop-downs; its container is what FillFindContainer
        /// hands out.
        /// </summary>
        private RibbonUserControl m_userControlFillFind;
        private LeftImageLockableButtonItem m_FindButton;
        /// <summary>
        /// Each popover owns the sub-items it shows. The wrapper user control below binds it to the
        /// half-size button that opens it.
        /// </summary>
        private LockableButtonItemWithPopover m_FindPopover;
        private LockableButtonItem m_FindFromPopoverButton;
        private LockableButtonItem m_ReplaceButton;
        private CustomDropdownButtonUserControl m_FindUserControl;
        private LeftImageLockableButtonItem m_FillButton;
        private LockableButtonItemWithPopover m_FillPopover;
        private LockableButtonItem m_FillDownButton;
        private LockableButtonItem m_FillUpButton;
        private CustomDropdownButtonUserControl m_FillUserControl;

        private RibbonUserControl m_userControlDeleteSelect;
        private LeftImageLockableButtonItem m_DeleteButton;
        private LeftImageLockableButtonItem m_SelectAllButton;
        #endregion

        #region public properties
        public LeftImageLockableButtonItem Find
        {
            get { return m_FindButton; }
        }

        public LeftImageLockableButtonItem Fill
        {
            get { return m_FillButton; }
        }

        public LeftImageLockableButtonItem Delete
        {
            get { return m_DeleteButton; }
        }

        public LeftImageLockableButtonItem SelectAll
        {
            get { return m_SelectAllButton; }
        }

        /// <summary>
        /// Valid as soon as the constructor has returned, because InitializeButtonsGroup always
        /// creates the panel.
        /// </summary>
        public ControlContainerItem FillFindContainer
        {
            get { return m_userControlFillFind.ControlContainer; }
        }
        #endregion

        public TaskSelectionGroup()
        {
            // The bar is set up before InitializeButtonsGroup, which adds the panels to it.
            this.InitializeRibbonBar("ribbonBarTaskSelectionGroup", "Editing");
            this.InitializeButtonsGroup();
        }

        /// <summary>
        /// Until this runs, the captions are the English texts given in the initializers. Half-size
        /// buttons get a key in LangKeyTitle. Popover items have their Text looked up here at once,
        /// so they change language only when SetLanguage is called again.
        /// </summary>
        public void SetLanguage()
        {
            m_FindButton.LangKeyTitle = "kFRMFindTask_Find";
            m_FillButton.LangKeyTitle = "kFill";
            m_DeleteButton.LangKeyTitle = "kDelete";
            m_SelectAllButton.LangKeyTitle = "kSelectAll";
            m_FindFromPopoverButton.Text = Global.lang.ValueForKey("kFRMFindTask_Find");
            m_ReplaceButton.Text = Global.lang.ValueForKey("kReplace");
            m_FillDownButton.Text = Global.lang.ValueForKey("kFill_Down");
            m_FillUpButton.Text = Global.lang.ValueForKey("kFill_Up");
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            #region find and fill
            // Sub-items are created before their popover because AddRange adds the instances that
            // already exist at that point.
            m_FindFromPopoverButton = new LockableButtonItem { Name = "m_FindFromPopoverButton", Text = "Find", ButtonTypeProperty = RibbonButtonItemType.FindFromGallery };
            m_ReplaceButton = new LockableButtonItem { Name = "m_ReplaceButton", Text = "Replace", ButtonTypeProperty = RibbonButtonItemType.Replace };
            m_FindPopover = new LockableButtonItemWithPopover { Name = "m_FindPopover", Text = "Find" };
            m_FindPopover.SubItems.AddRange(new BaseItem[] { m_FindFromPopoverButton, m_ReplaceButton });

            m_FillDownButton = new LockableButtonItem { Name = "m_FillDownButton", Text = "Fill Down", ButtonTypeProperty = RibbonButtonItemType.FillDown };
            m_FillUpButton = new LockableButtonItem { Name = "m_FillUpButton", Text = "Fill Up", ButtonTypeProperty = RibbonButtonItemType.FillUp };
            m_FillPopover = new LockableButtonItemWithPopover { Name = "m_FillPopover", Text = "Fill" };
            m_FillPopover.SubItems.AddRange(new BaseItem[] { m_FillDownButton, m_FillUpButton });
            m_FillDownButton.Click += new EventHandler(this.FillDownButton_Click);

            // Width 110 matches the panel width. The trailing true is passed only for buttons that
            // open a popover, here Find and Fill.
            m_FindButton = CreateHalfSizeButton(110, Resources.Find, true, RibbonButtonItemType.Find, true);
            m_FillButton = CreateHalfSizeButton(110, Resources.Fill, false, RibbonButtonItemType.Fill, true);
            // Both the button and the popover must already exist when the wrapper is built, so
            // this comes after both popovers are filled.
            m_FindUserControl = new CustomDropdownButtonUserControl(m_FindButton, m_FindPopover);
            m_FillUserControl = new CustomDropdownButtonUserControl(m_FillButton, m_FillPopover);
            m_FindButton.Click += new EventHandler(this.FindButton_Click);
            m_FillButton.Click += new EventHandler(this.FillButton_Click);
            #endregion

            m_DeleteButton = CreateHalfSizeButton(110, Resources.Delete, true, RibbonButtonItemType.Delete);
            m_SelectAllButton = CreateHalfSizeButton(110, Resources.SelectAll, false, RibbonButtonItemType.SelectAll);
            m_DeleteButton.Click += new EventHandler(this.DeleteButton_Click);
            m_SelectAllButton.Click += new EventHandler(this.SelectAllButton_Click);

            #region add buttons to container
            // Each panel stacks two items in 110 by 90. Find and Fill go in through their
            // wrappers, while Delete and Select All go in directly.
            m_userControlFillFind = CreateUserControl(new Size(110, 90), m_FindUserControl, m_FillUserControl);
            m_userControlDeleteSelect = CreateUserControl(new Size(110, 90), m_DeleteButton, m_SelectAllButton);

            // Panels appear in the order they are added, so Find/Fill sits left of Delete/Select
            // All.
            AddUserControl(m_userControlFillFind);
            AddUserControl(m_userControlDeleteSelect);
            #endregion
        }

        private void FindButton_Click(object sender, EventArgs e)
        {
            m_FindUserControl.ShowPopover();
        }

        private void FillButton_Click(object sender, EventArgs e)
        {
            m_FillUserControl.ShowPopover();
        }

        private void SelectAllButton_Click(object sender, EventArgs e)
        {
            // If the active view has no grid, GetGridControl's result is null and the click does
            // nothing.
            ScreenControl.GetGridControl(Global.app.activeView)?.SelectAll(true);
        }

        private void FillDownButton_Click(object sender, EventArgs e)
        {
            // Same null case as Select All: without a grid in the active view, nothing is filled.
            ScreenControl.GetGridControl(Global.app.activeView)?.FillInGrid(FillType.Down);
        }

        /// <summary>
        /// Forwards to buttonItemDeleteItem_Click, as the Delete button of the Team tab does. What
        /// gets deleted is decided there.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            Global.app.buttonItemDeleteItem_Click(sender, e);
        }
        #endregion
    }
}
