/*
 * Routes the interop message named by CommandName to a parameterless host callback and ignores
 * whatever payload that message carries.
 */
using System;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Views.Timeline.src.Commands.Receive
{
    internal class ForwardUndoShortcutCommandReceiver
    {
        public const string CommandName = "ForwardUndoShortcutCommand";

        /// <summary>
        /// Both arguments are checked before registering, so a null argument throws and leaves no
        /// handler registered.
        /// </summary>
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

            // The lambda captures the callback and runs it once for each received message with
            // this name.
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                onUndoShortcutForwarded.Invoke();
            });
        }
    }
}
