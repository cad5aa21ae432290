/*
 * Forwards each interop message named by CommandName to a parameterless delegate supplied by the
 * host, and never reads the message text.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Views.Timeline.src.Commands.Receive
{
    public class OnDoubleClickOnTimeline
    {
        /// <summary>
        /// The delegate takes no arguments because the handler passes nothing from the message on
        /// to it.
        /// </summary>
        public delegate void OnDoubleClickOnTimelineDelegate();

        public const string CommandName = "OnDoubleClickOnTimeline";

        public static void Register(WebViewManager webViewManager, OnDoubleClickOnTimelineDelegate OnDoubleClickOnTimeline)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            // Rejecting a null delegate at setup makes a missing handler fail here, not later when
            // the message arrives.
            if (OnDoubleClickOnTimeline == null)
            {
                throw new ArgumentNullException(CommandName);
            }


            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                OnDoubleClickOnTimeline.Invoke();
            });
        }
    }
}
