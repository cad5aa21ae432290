// Stands in for DevComponents DotNetBar's HScrollBarAdv: the WinForms horizontal scroll bar.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.ScrollBar
{
    public class HScrollBarAdv : HScrollBar
    {
    }
}
