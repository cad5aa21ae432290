/*
 * Forwards every ForwardSaveShortcutCommand message to a host Action that takes no arguments. Null
 * checks in Register come first, so nothing is registered when either argument is missing.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class ForwardSaveShortcutCommandReceiver
    {
        #region Fields

        /// <summary>
        /// Must match the message name the web application uses. The handler is looked up by this
        /// string.
        /// </summary>
        public const string CommandName = "ForwardSaveShortcutCommand";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            Action onSaveShortcutForwarded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onSaveShortcutForwarded == null)
            {
                throw new ArgumentNullException(nameof(onSaveShortcutForwarded));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    onSaveShortcutForwarded.Invoke();
                }));
        }

        #endregion
    }
}
