/*
 * Wraps one calendar task and a flag in a command call named after this class with a new GUID id.
 * Call sends it through a WebViewManager. Instances come only from SetArguments, and Call rejects
 * a null manager before sending.
 */
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using System;

namespace Velvario.EnhancedCalendarView.Commands
{
    public class InsertTaskCommand : AbstractCommand
    {
        private InsertTaskCommand(CommandCall commandCall) : base(commandCall)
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
        /// Unlike DeleteTaskCommand, this carries a single task rather than a list.
        /// </summary>
        public static InsertTaskCommand SetArguments(EnhancedCalendarTask task, bool exception)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(InsertTaskCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { task, exception }
            };

            return new InsertTaskCommand(commandCall);
        }
    }
}
