using System.ComponentModel;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls
{
    /// <summary>
    /// The IE browser control the program shows its local pages in (the IE web view and the
    /// in-app messages).
    /// </summary>
    [DesignerCategory("Code")]
    public class WebBrowserEx : WebBrowser
    {
    }
}
