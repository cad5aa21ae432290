/*
 * Connects the "ForwardPasteShortcutCommand" message from the web view to a .NET Action. After
 * rejecting null arguments, Register installs a handler that ignores the message body and calls
 * the Action once for each message received.
 */
using System;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class ForwardPasteShortcutCommandReceiver
    {
        public const string CommandName = "ForwardPasteShortcutCommand";


        public static void Register(WebViewManager webViewManager, Action onPasteShortcutForwarded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onPasteShortcutForwarded == null)
            {
                throw new ArgumentNullException(nameof(onPasteShortcutForwarded));
            }

            // Receive call from JS
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                onPasteShortcutForwarded();
            });
        }
    }
}
