/*
 * Forwards each "HideContextMenu" message from the web view to a parameterless delegate. Register
 * validates both arguments first, then installs a handler that ignores the message content and
 * calls the delegate. Every arrival of the message triggers one call.
 */
using System;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class HideContextMenuCommandReceiver
    {
        public const string CommandName = "HideContextMenu";

        public delegate void HideContextMenuDelegate();


        public static void Register(WebViewManager webViewManager, HideContextMenuDelegate onHide)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onHide == null)
            {
                throw new ArgumentNullException(nameof(onHide));
            }

            // Receive call from Dart
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                // Forward the call
                onHide();
            });
		}
	}
}
