/*
 * Sends a single boolean to the web application as a named command. SetArguments fixes the value
 * and Call sends it once the manager has passed the null check.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands
{
    public class ShowCriticalPathCommand : AbstractCommand
    {
        #region Constructors

        private ShowCriticalPathCommand(CommandCall commandCall) : base(commandCall)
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
        /// The flag is the only argument, at index 0. Name is the class name through nameof, and Id
        /// is a new GUID string for every instance.
        /// </summary>
        public static ShowCriticalPathCommand SetArguments(bool showCriticalPath)
        {
            CommandCall commandCall = new CommandCall
            {
                Name = nameof(ShowCriticalPathCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { showCriticalPath }
            };

            return new ShowCriticalPathCommand(commandCall);
        }

        #endregion
    }
}
