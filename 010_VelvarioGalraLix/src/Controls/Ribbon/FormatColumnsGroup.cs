/*
 * Builds the Columns group of the Format tab. All three buttons forward to menu handlers on the
 * active view's grid control and pass on sender and e; when ScreenControl returns no grid, the
 * null-conditional call makes a click do nothing. The constructor builds and adds the items, and
 * SetLanguage sets the localized titles afterwards. Besides the buttons, the class exposes the
 * panel's container item.
 */
using System.Drawing;

using DevComponents.DotNetBar;

using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Screens;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Columns ribbon bar group of the Format tab: the large Insert Column button and a panel with
    ///  Hide Column and Column Settings.
    ///</summary>
    internal class FormatColumnsGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_InsertColumnButton;

        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_HideColumnButton;
        private LeftImageLockableButtonItem m_ColumnSettingsButton;
        #endregion

        #region public properties
        public LockableButtonItem InsertColumnButton
        {
            get { return m_InsertColumnButton; }
        }

        public LeftImageLockableButtonItem HideColumnButton
        {
            get { return m_HideColumnButton; }
        }

        public LeftImageLockableButtonItem ColumnSettingsButton
        {
            get { return m_ColumnSettingsButton; }
        }

        /// <summary>
        /// Returns the container item of the panel that holds Hide Column and Column Settings,
        /// rather than the panel itself.
        /// </summary>
        public ControlContainerItem FormatColumnsContainer
        {
            get { return m_userControl.ControlContainer; }
        }
        #endregion

        public FormatColumnsGroup()
        {
            this.InitializeRibbonBar("ribbonBarFormatColumns", "Columns");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_InsertColumnButton.Text = Global.app.CreateButtonTitle("kFRMInsertColumn", 28, 80, "center", 0);
            m_HideColumnButton.LangKeyTitle = "kHideColumn";
            m_ColumnSettingsButton.LangKeyTitle = "kColumnSettings";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_InsertColumnButton = CreateLargeButton("m_InsertColumnButton", "Insert Column", Resources.ColumnInsert, RibbonButtonItemType.InsertColumn);
            // Both half-size buttons are 130 wide to match the 130-pixel panel below; the flag is
            // true for the first of the pair.
            m_HideColumnButton = CreateHalfSizeButton(130, Resources.ColumnHide, true, RibbonButtonItemType.HideColumn);
            m_ColumnSettingsButton = CreateHalfSizeButton(130, Resources.FieldSettings, false, RibbonButtonItemType.ColumnSettings);
            // The ribbon reuses the grid's menu handlers, so a ribbon click and the matching menu
            // command run the same code.
            m_InsertColumnButton.Click += (sender, e) => ScreenControl.GetGridControl(Global.app.activeView)?.menuColumnInsert_Click(sender, e);
            m_HideColumnButton.Click += (sender, e) => ScreenControl.GetGridControl(Global.app.activeView)?.menuColumnHide_Click(sender, e);
            m_ColumnSettingsButton.Click += (sender, e) => ScreenControl.GetGridControl(Global.app.activeView)?.menuColumnSettings_Click(sender, e);

            m_userControl = CreateUserControl(new Size(130, 90), m_HideColumnButton, m_ColumnSettingsButton);

            // The order of adding is the order on screen: Insert Column first, then the panel.
            this.Items.Add(m_InsertColumnButton);
            AddUserControl(m_userControl);
        }
        #endregion
    }
}
