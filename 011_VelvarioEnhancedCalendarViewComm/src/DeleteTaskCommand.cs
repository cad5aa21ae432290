/*
 * Builds a command call carrying a task list and a flag, tagged with the class name and a new GUID
 * id. Call sends it to the web view through a WebViewManager. Only SetArguments can create an
 * instance.
 */
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using System;
using System.Collections.Generic;

namespace Velvario.EnhancedCalendarView.Commands
{
    public class DeleteTaskCommand : AbstractCommand
    {
        private DeleteTaskCommand(CommandCall commandCall) : base(commandCall)
        {
        }

        public void Call(WebViewManager webViewManager)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            SendCommandCall(webViewManager);
        }

        /// <summary>
        /// Each call gets its own Id, so two deletes of the same tasks are still separate calls.
        /// </summary>
        public static DeleteTaskCommand SetArguments(List<EnhancedCalendarTask> tasks, bool exception)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(DeleteTaskCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { tasks, exception }
            };

            return new DeleteTaskCommand(commandCall);
        }
    }
}
