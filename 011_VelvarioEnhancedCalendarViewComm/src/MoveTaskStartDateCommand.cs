/*
 * Builds the start-date form of the move-task command, a task list plus a flag, and posts it to
 * the web application by name. Create it with SetArguments and send it with Call, which checks the
 * manager first.
 */
using System;
using System.Collections.Generic;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands
{
    public class MoveTaskStartDateCommand : AbstractCommand
    {
        #region Constructors

        private MoveTaskStartDateCommand(CommandCall commandCall) : base(commandCall)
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
        /// Args is positional: tasks at index 0 and the flag at index 1, so swapping them changes
        /// what is sent. Id is a new GUID string on every call, and Name follows the class name
        /// through nameof.
        /// </summary>
        public static MoveTaskStartDateCommand SetArguments(List<EnhancedCalendarTask> tasks, bool exception)
        {
            CommandCall commandCall = new CommandCall
            {
                Name = nameof(MoveTaskStartDateCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { tasks, exception }
            };

            return new MoveTaskStartDateCommand(commandCall);
        }

        #endregion
    }
}
