/*
 * Sends one calendar task and a flag to the web application as a named command call. An instance
 * comes only from SetArguments, and Call sends it after rejecting a null manager.
 */
using System;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands
{
    internal class TaskInfoCommand : AbstractCommand
    {
        #region Constructors

        private TaskInfoCommand(CommandCall commandCall) : base(commandCall)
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
        /// The task sits at Args[0] and the flag at Args[1]. The task is placed into the array
        /// without any null check. Id is a new GUID string per call, and Name follows the class
        /// name.
        /// </summary>
        public static TaskInfoCommand SetArguments(EnhancedCalendarTask task, bool exception)
        {
            CommandCall commandCall = new CommandCall
            {
                Name = nameof(TaskInfoCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { task, exception }
            };

            return new TaskInfoCommand(commandCall);
        }

        #endregion
    }
}
