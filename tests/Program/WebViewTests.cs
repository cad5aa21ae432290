using System;
using System.Windows.Forms;
using Xunit;

namespace Velvario.GalraLix.Tests
{
    public class WebViewTests
    {
        /// <summary>
        /// WebView2's browser can't start here: the assistant's panel, asked for with a question,
        /// stays closed.
        /// </summary>
        [Fact]
        public void TheErixPanelStaysClosedWhenItsBrowserCannotStart()
        {
            ProgramHost.Run(main =>
            {
                var shown = main.ShowErixWithMessageAsync(ErixLaunchSource.RibbonChatWithErix, "Plan my week");
                Application.DoEvents();
                Assert.IsType<DllNotFoundException>(shown.Exception.InnerException);
                Assert.False(main.ErixIsOpen);
            });
        }
    }
}
