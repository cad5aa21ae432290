/*
 * Registers a handler for the "ForwardRedoShortcutCommand" message from the web view and invokes
 * the given Action whenever it arrives. The message text is never parsed, so nothing in its
 * payload reaches the callback. Null arguments are rejected before any handler is registered.
 */
using System;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class ForwardRedoShortcutCommandReceiver
    {
        public const string CommandName = "ForwardRedoShortcutCommand";


        public static void Register(WebViewManager webViewManager, Action onRedoShortcutForwarded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onRedoShortcutForwarded == null)
            {
                throw new ArgumentNullException(nameof(onRedoShortcutForwarded));
            }

            // Receive call from JS
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                onRedoShortcutForwarded();
            });
        }
    }
}
