/*
 * Sends a list of task text styles and a list of tasks to the web application in one command. The
 * private constructor leaves SetArguments as the only way to create an instance, and Call performs
 * the send.
 */
using System;
using System.Collections.Generic;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands
{
    public class SetTasksStylesCommand : AbstractCommand
    {
        #region Constructors

        private SetTasksStylesCommand(CommandCall commandCall) : base(commandCall)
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
            // A null manager stops the call here, before SendCommandCall.
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            SendCommandCall(webViewManager, null);
        }

        /// <summary>
        /// Styles occupy Args[0] and tasks Args[1]. Each call mints a fresh GUID string for Id, and
        /// Name comes from nameof, so it follows any class rename.
        /// </summary>
        public static SetTasksStylesCommand SetArguments(List<EnhancedCalendarTaskTextStyle> styles, List<EnhancedCalendarTask> tasks)
        {
            CommandCall commandCall = new CommandCall
            {
                Name = nameof(SetTasksStylesCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { styles, tasks  }

            };

            return new SetTasksStylesCommand(commandCall);
        }
        #endregion
    }
}
