using System;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.WebViewCommunication.Commands
{
    public abstract class AbstractCommand
    {
        protected readonly CommandCall CommandCall;

        protected AbstractCommand(CommandCall commandCall)
        {
            CommandCall = commandCall ?? throw new ArgumentNullException(nameof(commandCall));
        }

        /// <summary>
        /// With a callback, the page's reply carrying the same Id is handed to it once.
        /// </summary>
        protected void SendCommandCall(WebViewManager webViewManager, Action<CommandCallResult> onResultReceived = null)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            webViewManager.CommunicationManager.SendCommandCall(CommandCall, onResultReceived);
        }
    }
}
