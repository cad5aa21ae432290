using DevComponents.DotNetBar;

namespace Velvario.GalraLix.src.Controls.Ribbon
{
    ///<summary>
    ///  The panel of a ribbon tab whose groups are own RibbonBarGroup controls.
    ///</summary>
    public class RibbonPanelTab : RibbonPanel
    {
    }
}
