/*
 * Wraps a list of task ids in a command call named after this class with a new GUID id. The call
 * is sent through a WebViewManager when Call is invoked after SetArguments.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using System;
using System.Collections.Generic;

namespace Velvario.EnhancedCalendarView.Commands
{
    public class FilterByResourceCommand : AbstractCommand
    {
        private FilterByResourceCommand(CommandCall commandCall) : base(commandCall)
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
        /// The list is the only argument and is stored in the array as given, including a null
        /// list.
        /// </summary>
        public static FilterByResourceCommand SetArguments(List<int> taskIds)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(FilterByResourceCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { taskIds }
            };

            return new FilterByResourceCommand(commandCall);
        }
    }
}
