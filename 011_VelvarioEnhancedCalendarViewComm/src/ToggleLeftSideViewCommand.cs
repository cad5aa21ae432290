/*
 * Sends a single boolean to the web application under this class's name. Build it with
 * SetArguments and send it with Call, which throws on a null manager before anything is sent.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands
{
    internal class ToggleLeftSideViewCommand : AbstractCommand
    {
        #region Constructors

        private ToggleLeftSideViewCommand(CommandCall commandCall) : base(commandCall)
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
        /// The boolean is the only argument, at Args[0]. Every call generates a fresh GUID Id, and
        /// Name follows the class name through nameof, so renaming the class changes what the web
        /// side receives.
        /// </summary>
        public static ToggleLeftSideViewCommand SetArguments(bool showLeftSideView)
        {
            CommandCall commandCall = new CommandCall
            {
                Name = nameof(ToggleLeftSideViewCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { showLeftSideView }
            };

            return new ToggleLeftSideViewCommand(commandCall);
        }

        #endregion
    }
}
