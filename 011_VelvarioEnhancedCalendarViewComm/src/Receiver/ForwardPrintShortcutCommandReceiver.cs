/*
 * Maps the ForwardPrintShortcutCommand message onto a host Action with no arguments. The two null
 * checks in Register run before the handler is registered, so a failed call registers nothing.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class ForwardPrintShortcutCommandReceiver
    {
        #region Fields

        /// <summary>
        /// Messages are matched to the handler by this exact string, so it has to agree with the
        /// sender.
        /// </summary>
        public const string CommandName = "ForwardPrintShortcutCommand";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            Action onPrintShortcutForwarded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onPrintShortcutForwarded == null)
            {
                throw new ArgumentNullException(nameof(onPrintShortcutForwarded));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    onPrintShortcutForwarded.Invoke();
                }));
        }

        #endregion
    }
}
