/*
 * Builds the Format group of the Format tab from a large Text Styles button and two 130-pixel
 * panels of paired half-size buttons. Text Styles opens a modal dialog on the active view's data
 * and redraws the view when the dialog returns OK. Timescale calls the active view directly
 * instead of going through ScreenControl, and the other three half-size buttons get no Click
 * handler in this class. The two container properties give callers the panels' container items,
 * and SetLanguage sets all the localized titles after construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  Format ribbon bar group of the Format tab: the large Text Styles button, a panel with
    ///  Timescale and Layout, and a panel with Gridlines and Progress Lines.
    ///</summary>
    internal class FormatGroup : RibbonBarGroup
    {
        #region private members
        private LockableButtonItem m_TextStylesButton;

        private RibbonUserControl m_userControlTimescaleLayout;
        private LeftImageLockableButtonItem m_TimescaleButton;
        private LeftImageLockableButtonItem m_LayoutButton;

        private RibbonUserControl m_userControlGridlinesProgressLines;
        private LeftImageLockableButtonItem m_GridlinesButton;
        private LeftImageLockableButtonItem m_ProgressLinesButton;
        #endregion

        #region public properties
        public LockableButtonItem TextStylesButton
        {
            get { return m_TextStylesButton; }
        }

        public LeftImageLockableButtonItem TimescaleButton
        {
            get { return m_TimescaleButton; }
        }

        public LeftImageLockableButtonItem LayoutButton
        {
            get { return m_LayoutButton; }
        }

        public LeftImageLockableButtonItem GridlinesButton
        {
            get { return m_GridlinesButton; }
        }

        public LeftImageLockableButtonItem ProgressLinesButton
        {
            get { return m_ProgressLinesButton; }
        }

        /// <summary>
        /// Container item of the panel that holds Timescale and Layout.
        /// </summary>
        public ControlContainerItem TimescaleLayoutFormatContainer
        {
            get { return m_userControlTimescaleLayout.ControlContainer; }
        }

        /// <summary>
        /// Container item of the panel that holds Gridlines and Progress Lines.
        /// </summary>
        public ControlContainerItem GridlinesProgressLinesContainer
        {
            get { return m_userControlGridlinesProgressLines.ControlContainer; }
        }
        #endregion

        public FormatGroup()
        {
            this.InitializeRibbonBar("ribbonBarFormat", "Format");
            this.InitializeButtonsGroup();
        }

        public void SetLanguage()
        {
            m_TextStylesButton.Text = Global.app.CreateButtonTitle("kTextStyles", 28, 80, "center", 0);
            m_TimescaleButton.LangKeyTitle = "kFRMTimescale";
            m_LayoutButton.LangKeyTitle = "kFRMLayout";
            m_GridlinesButton.LangKeyTitle = "kFRMGridlines";
            m_ProgressLinesButton.LangKeyTitle = "kFRMProgressLines";
        }

        #region private functions
        private void InitializeButtonsGroup()
        {
            m_TextStylesButton = CreateLargeButton("m_TextStylesButton", "Text Styles", Resources.TextStyles, RibbonButtonItemType.TextStyles);
            // A named handler is used here because the click opens and disposes a dialog, which is
            // more than a one-line call.
            m_TextStylesButton.Click += new EventHandler(this.TextStylesButton_Click);

            m_TimescaleButton = CreateHalfSizeButton(130, Resources.Timescale, true, RibbonButtonItemType.Timescale);
            // Goes straight to Global.app.activeView, with no grid lookup and no null-conditional
            // call.
            m_TimescaleButton.Click += (sender, e) => Global.app.activeView.ShowTimescale();
            m_LayoutButton = CreateHalfSizeButton(130, Resources.Layout, false, RibbonButtonItemType.Layout);
            m_GridlinesButton = CreateHalfSizeButton(130, Resources.Gridlines, true, RibbonButtonItemType.Gridlines);
            m_ProgressLinesButton = CreateHalfSizeButton(130, Resources.ProgressLines, false, RibbonButtonItemType.ProgressLines);

            // Each panel takes a pair of buttons, and within each pair the flag is true for the
            // first button.
            m_userControlTimescaleLayout = CreateUserControl(new Size(130, 90), m_TimescaleButton, m_LayoutButton);
            m_userControlGridlinesProgressLines = CreateUserControl(new Size(130, 90), m_GridlinesButton, m_ProgressLinesButton);

            // The order of adding is the order on screen: Text Styles, then Timescale and Layout,
            // then Gridlines and Progress Lines.
            this.Items.Add(m_TextStylesButton);
            AddUserControl(m_userControlTimescaleLayout);
            AddUserControl(m_userControlGridlinesProgressLines);
        }

        /// <summary>
        /// The dialog writes the styles to the active view's data on OK; the view is then redrawn
        /// with them.
        /// </summary>
        private void TextStylesButton_Click(object sender, EventArgs e)
        {
            using (TextStylesDialog dialog = new TextStylesDialog(Global.app.activeView.View))
            {
                // The dialog is owned by the main window; on any result other than OK the screen
                // is not redrawn.
                if (dialog.ShowDialog(Global.app) == DialogResult.OK)
                {
                    Global.app.activeView.RefreshScreen(true, false);
                }
            }
        }
        #endregion
    }
}
