/*
 * Wraps a task list and a boolean flag into a named command call and sends it to the web
 * application through a WebViewManager. An instance can only come from SetArguments, because the
 * constructor is private, and Call then sends it.
 */
using System;
using System.Collections.Generic;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands
{
    public class MoveTaskFinishDateCommand : AbstractCommand
    {
        #region Constructors

        private MoveTaskFinishDateCommand(CommandCall commandCall) : base(commandCall)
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
            // A null manager is rejected here, before SendCommandCall is reached.
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            SendCommandCall(webViewManager, null);
        }

        /// <summary>
        /// Each call gets a new GUID string as Id, so repeated calls with the same tasks still
        /// carry distinct ids. Name comes from nameof, so renaming the class changes the command
        /// name the web side receives.
        /// </summary>
        public static MoveTaskFinishDateCommand SetArguments(List<EnhancedCalendarTask> tasks, bool exception)
        {
            CommandCall commandCall = new CommandCall
            {
                Name = nameof(MoveTaskFinishDateCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { tasks, exception }
            };

            return new MoveTaskFinishDateCommand(commandCall);
        }

        #endregion
    }
}
