/*
 * Routes each ForwardOpenShortcutCommand message to a parameterless host Action. Register rejects
 * a null manager or a null callback before anything is registered.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class ForwardOpenShortcutCommandReceiver
    {
        #region Fields

        /// <summary>
        /// Key for the handler. It must equal the name used by the sender, or the callback is never
        /// invoked.
        /// </summary>
        public const string CommandName = "ForwardOpenShortcutCommand";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            Action onOpenShortcutForwarded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onOpenShortcutForwarded == null)
            {
                throw new ArgumentNullException(nameof(onOpenShortcutForwarded));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    onOpenShortcutForwarded.Invoke();
                }));
        }

        #endregion
    }
}
