/*
 * Sends a height value to the web application as a named command call. Create it with SetArguments
 * and send it with Call, which checks the manager for null first.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands
{
    internal class ResizeCalendarCommand : AbstractCommand
    {
        #region Constructors

        private ResizeCalendarCommand(CommandCall commandCall) : base(commandCall)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends the command to the web application.
        /// </summary>
        /// <param name="webViewManager">The <see cref="WebViewManager"/> used to communicate with the web application.</param>
        public void Call(WebViewManager webViewManager)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            SendCommandCall(webViewManager, null);
        }

        /// <summary>
        /// The height is boxed as a double into Args[0] without any range check, so zero or
        /// negative values are sent as given. Each call gets a new GUID Id, and Name is the class
        /// name.
        /// </summary>
        public static ResizeCalendarCommand SetArguments(double height)
        {
            CommandCall commandCall = new CommandCall
            {
                Name = nameof(ResizeCalendarCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { height }
            };

            return new ResizeCalendarCommand(commandCall);
        }

        #endregion
    }
}
