/*
 * Registers a parameterless host callback for the interop message named by CommandName and never
 * reads the payload.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Views.Timeline.src.Commands.Receive
{
    public class TimelineViewHtmlLoaded
    {
        public delegate void TimelineViewHtmlLoadedDelegate();

        public const string CommandName = "TimelineViewHtmlLoaded";

        public static void Register(WebViewManager webViewManager, TimelineViewHtmlLoadedDelegate timelineViewHtmlLoaded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (timelineViewHtmlLoaded == null)
            {
                throw new ArgumentNullException(CommandName);
            }

            // The handler only invokes the delegate, so any host-side work triggered by this
            // message lives in the supplied callback.
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                timelineViewHtmlLoaded.Invoke(); 
            });
        }
    }
}
