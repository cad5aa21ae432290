/*
 * Hooks the ForwardRedoShortcutCommand message to a parameterless host Action. Register validates
 * the manager and the callback first and only then adds the handler.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class ForwardRedoShortcutCommandReceiver
    {
        #region Fields

        /// <summary>
        /// The dispatch key for this handler. A different spelling on the sending side means the
        /// callback is never invoked.
        /// </summary>
        public const string CommandName = "ForwardRedoShortcutCommand";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            Action onRedoShortcutForwarded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onRedoShortcutForwarded == null)
            {
                throw new ArgumentNullException(nameof(onRedoShortcutForwarded));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    onRedoShortcutForwarded.Invoke();
                }));
        }

        #endregion
    }
}
