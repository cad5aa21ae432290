/*
 * Plain data holder that pairs a ribbon button type with either a WinForms control or a DotNetBar
 * ButtonItem, plus its image, title, resolved button properties and flags. IsEnabled starts true;
 * all other members start at their defaults.
 */
using static ValdeTra.src.util.RibbonButtonItemsManager;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    public class TellMeItemModel
    {
        public RibbonButtonItemType ButtonType;
        public bool IsDotNetBarControl { get; set; }
        public Control Button { get; set; }
        #region DotNetBar Button
        public DevComponents.DotNetBar.ButtonItem DotNetBarButton { get; set; }
        #endregion
        public Image Image { get; set; }
        public string Title { get; set; }
        public bool HasSpecificBehaviour { get; set; }
        public ValdeTra.src.util.RibbonButtonItemsManager.RibbonButtonItem ButtonProperties { get; set; }
        public bool IsEnabled { get; set; } = true;
    }
}
