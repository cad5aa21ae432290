/*
 * Binds the ForwardUndoShortcutCommand message to a parameterless host Action. Register throws on
 * a null manager or callback before registering any handler.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class ForwardUndoShortcutCommandReceiver
    {
        #region Fields

        /// <summary>
        /// The handler is registered under this exact name, so the sender must use the same string.
        /// </summary>
        public const string CommandName = "ForwardUndoShortcutCommand";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            Action onUndoShortcutForwarded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onUndoShortcutForwarded == null)
            {
                throw new ArgumentNullException(nameof(onUndoShortcutForwarded));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    onUndoShortcutForwarded.Invoke();
                }));
        }

        #endregion
    }
}
