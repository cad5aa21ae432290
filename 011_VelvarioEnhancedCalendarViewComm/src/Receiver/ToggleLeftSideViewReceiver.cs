/*
 * Calls a parameterless host delegate whenever a ToggleLeftSideView message is received. Register
 * validates both arguments before registering the handler.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class ToggleLeftSideViewReceiver
    {
        #region Delegates

        public delegate void ToggleLeftSideViewDelegate();

        #endregion

        #region Fields

        /// <summary>
        /// Handler key. It must be identical to the name the web application sends.
        /// </summary>
        public const string CommandName = "ToggleLeftSideView";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            ToggleLeftSideViewDelegate onToggleLeftSideView)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onToggleLeftSideView == null)
            {
                throw new ArgumentNullException(nameof(onToggleLeftSideView));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    onToggleLeftSideView.Invoke();
                }));
        }

        #endregion
    }
}
