/*
 * Builds the More group of the Format tab, a single panel holding only the Bar Styles button; no
 * Click handler is attached in this class. SetLanguage sets its localized title after
 * construction.
 */
using System.Drawing;

using DevComponents.DotNetBar;

using Velvario.GalraLix.Properties;
using static ValdeTra.src.util.RibbonButtonItemsManager;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  More ribbon bar group of the Format tab: a panel with Bar Styles.
    ///</summary>
    internal class FormatMoreGroup : RibbonBarGroup
    {
        #region private members
        private RibbonUserControl m_userControl;
        private LeftImageLockableButtonItem m_BarStylesButton;
        #endregion

        #region public properties
        /// <summary>
        /// Exposes the container item of the Bar Styles panel.
        /// </summary>
        public ControlContainerItem FormatBarsContainer
        {
            get { return m_userControl.ControlContainer; }
        }
        #endregion

        public FormatMoreGroup()
        {
            this.InitializeRibbonBar("ribbonBarFormatMore", "More");
            // The width of 120 matches the panel created next.
            m_BarStylesButton = CreateHalfSizeButton(120, Resources.BarStyles, true, RibbonButtonItemType.BarStyles);
            m_userControl = CreateUserControl(new Size(120, 90), m_BarStylesButton);
            AddUserControl(m_userControl);
        }

        public void SetLanguage()
        {
            m_BarStylesButton.LangKeyTitle = "kBarStyles";
        }
    }
}
