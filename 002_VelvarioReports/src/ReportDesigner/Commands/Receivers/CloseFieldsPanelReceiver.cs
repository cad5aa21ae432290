/*
 * Registers a handler for the "CloseFieldsPanel" message from the web view and forwards each such
 * message to a parameterless .NET callback. The message body is ignored; only the arrival of the
 * message matters.
 */
using System;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class CloseFieldsPanelReceiver
    {
        public const string CommandName = "CloseFieldsPanel";

        public delegate void CloseFieldsPanelDelegate();


        /// <summary>
        /// Both arguments are checked before anything is registered, so a null argument leaves no
        /// handler installed.
        /// </summary>
        public static void Register(WebViewManager webViewManager, CloseFieldsPanelDelegate onCloseFieldsPanel)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onCloseFieldsPanel == null)
            {
                throw new ArgumentNullException(nameof(onCloseFieldsPanel));
            }

            // Receive call from Dart
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                // Forward the call
                onCloseFieldsPanel();
            });
        }
    }
}
