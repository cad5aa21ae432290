/*
 * Registers a handler for the "ForwardSaveShortcutCommand" message from the web view and calls the
 * supplied Action each time it arrives. The message content is not read, so any payload is
 * ignored. Null arguments throw before anything is registered.
 */
using System;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class ForwardSaveShortcutCommandReceiver
    {
        public const string CommandName = "ForwardSaveShortcutCommand";


        public static void Register(WebViewManager webViewManager, Action onSaveShortcutForwarded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onSaveShortcutForwarded == null)
            {
                throw new ArgumentNullException(nameof(onSaveShortcutForwarded));
            }

            // Receive call from JS
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                onSaveShortcutForwarded();
            });
        }
    }
}
