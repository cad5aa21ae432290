/*
 * Lets the host run a parameterless callback whenever a message named EnhancedCalendarHtmlLoaded
 * comes in. Register checks both arguments for null before anything is registered.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    public class EnhancedCalendaHtmlLoadedReceiver
    {
        #region Delegates

        public delegate void EnhancedCalendarHtmlLoadedReceivedDelegate();

        #endregion

        #region Fields

        /// <summary>
        /// The handler is keyed on this string, so it must match exactly the name the web
        /// application sends, or the callback is never reached.
        /// </summary>
        public const string CommandName = "EnhancedCalendarHtmlLoaded";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            EnhancedCalendarHtmlLoadedReceivedDelegate enhancedCalendarHtmlLoadedReceived)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (enhancedCalendarHtmlLoadedReceived == null)
            {
                throw new ArgumentNullException(nameof(enhancedCalendarHtmlLoadedReceived));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    enhancedCalendarHtmlLoadedReceived.Invoke();
                }));
        }

        #endregion
    }
}
