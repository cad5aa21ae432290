/*
 * Builds the Clipboard ribbon group, whose three buttons forward to the grid control of the active
 * view; when ScreenControl returns no grid, the null-conditional calls make a click do nothing.
 * The constructor builds and adds all the items, and SetLanguage sets their localized titles: the
 * large button gets a text from CreateButtonTitle, and the half-size ones get a language key.
 */
using System.Drawing;

using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Screens;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Clipboard ribbon bar group: the large Paste button and a panel with Cut and Copy.
    ///</summary>
    internal class CopyPasteGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_PasteButton;

        /// <summary>
        /// The panel that holds Cut and Copy; it is added as a single item after Paste.
        /// </summary>
        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_CutButton;
        private LeftImageLockableButtonItem m_CopyButton;
        #endregion

        #region public properties
        public LockableButtonItem PasteButton
        {
            get { return m_PasteButton; }
        }

        public LeftImageLockableButtonItem CutButton
        {
            get { return m_CutButton; }
        }

        /// <summary>
        /// Alone in the panel when Cut is hidden, it can take the full size.
        /// </summary>
        public LeftImageLockableButtonItem CopyButton
        {
            get { return m_CopyButton; }
        }
        #endregion

        public CopyPasteGroup()
        {
            this.InitializeRibbonBar("ribbonBarTaskClipboard", "Clipboard");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            // Uses the same arguments as the large buttons of the other groups.
            m_PasteButton.Text = Global.app.CreateButtonTitle("kEdit_Paste", 28, 80, "center", 0);
            m_CutButton.LangKeyTitle = "kEdit_Cut";
            m_CopyButton.LangKeyTitle = "kEdit_Copy";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_PasteButton = CreateLargeButton("m_PasteButton", "Paste", Resources.Paste, RibbonButtonItemType.Paste);
            // Both half-size buttons are 100 wide, the width of their panel. The flag is true for
            // the first button of the pair and false for the second, as in the other groups.
            m_CutButton = CreateHalfSizeButton(100, Resources.Cut, true, RibbonButtonItemType.Cut);
            m_CopyButton = CreateHalfSizeButton(100, Resources.Copy, false, RibbonButtonItemType.Copy);
            // Paste and Copy call the grid's clipboard methods directly, while Cut goes through
            // the grid's menu handler and passes on sender and e.
            m_PasteButton.Click += (sender, e) => ScreenControl.GetGridControl(Global.app.activeView)?.PasteFromClipboard();
            m_CutButton.Click += (sender, e) => ScreenControl.GetGridControl(Global.app.activeView)?.menuCellsCut_Click(sender, e);
            m_CopyButton.Click += (sender, e) => ScreenControl.GetGridControl(Global.app.activeView)?.CopyToClipboard();

            m_userControl = CreateUserControl(new Size(100, 90), m_CutButton, m_CopyButton);

            // Add order is display order: Paste, then the Cut/Copy panel.
            this.Items.Add(m_PasteButton);
            AddUserControl(m_userControl);
        }
        #endregion
    }
}
