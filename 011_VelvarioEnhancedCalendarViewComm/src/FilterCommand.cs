/*
 * Sends a list of calendar tasks to the web view as a command call named after this class, with a
 * new GUID id per call. SetArguments is the only way to build it, and Call sends it after a null
 * check on the manager.
 */
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using System;
using System.Collections.Generic;

namespace Velvario.EnhancedCalendarView.Commands
{
    public class FilterCommand : AbstractCommand
    {
        private FilterCommand(CommandCall commandCall) : base(commandCall)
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

        public static FilterCommand SetArguments(List<EnhancedCalendarTask> tasks)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(FilterCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { tasks }
            };

            return new FilterCommand(commandCall);
        }
    }
}
