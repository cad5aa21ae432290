/*
 * Registers a handler for the "ForwardUndoShortcutCommand" message from the web view and invokes
 * the given Action on each arrival. The message body is never inspected, so only the arrival
 * matters. Both arguments are validated before the handler is installed.
 */
using System;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class ForwardUndoShortcutCommandReceiver
    {
        public const string CommandName = "ForwardUndoShortcutCommand";

        
        public static void Register(WebViewManager webViewManager, Action onUndoShortcutForwarded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onUndoShortcutForwarded == null)
            {
                throw new ArgumentNullException(nameof(onUndoShortcutForwarded));
            }

            // Receive call from JS
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                onUndoShortcutForwarded();
            });
        }
    }
}
