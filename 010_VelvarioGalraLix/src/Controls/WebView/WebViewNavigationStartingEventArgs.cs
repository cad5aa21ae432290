/*
 * Carries a navigation's target Url, which handlers can cancel.
 */
using System;
using System.ComponentModel;

namespace Velvario.GalraLix.Controls.WebView
{
    public class WebViewNavigationStartingEventArgs : CancelEventArgs
    {
        public Uri Url { get; set; }
    }
}
