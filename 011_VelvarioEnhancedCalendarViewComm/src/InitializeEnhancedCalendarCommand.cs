/*
 * Sends the setup payload for the calendar view as one command call named after this class. The
 * payload holds the definition, data, locale, filtered task ids, an editable flag and a start
 * date. Call either sends without waiting or, when given a callback, reads the call's result as a
 * bool and passes it on.
 */
using System;
using System.Collections.Generic;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands
{
    class InitializeEnhancedCalendarCommand : AbstractCommand
    {
        private InitializeEnhancedCalendarCommand(CommandCall commandCall) : base(commandCall)
        {
        }

        public delegate void OnResultReceivedDelegate(bool success);

        public void Call(WebViewManager webViewManager, OnResultReceivedDelegate onResultReceived = null)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            // Without a callback the plain send overload is used, so no result is read.
            if (onResultReceived == null)
            {
                SendCommandCall(webViewManager);
            }
            else
            {
                SendCommandCall(webViewManager, commandCallResult =>
                {
                    onResultReceived?.Invoke(commandCallResult.GetResultAs<bool>());
                });
            }
        }

        /// <summary>
        /// Six arguments go into the array in parameter order, so their positions follow this
        /// signature.
        /// </summary>
        public static InitializeEnhancedCalendarCommand SetArguments(EnhancedCalendarDefinition calendarDefinition, EnhancedCalendarData calendarData, string locale, List<int> filteredTasks, 
                                                                     bool isEditable, DateTime projectStartDate)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(InitializeEnhancedCalendarCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { calendarDefinition, calendarData, locale, filteredTasks, isEditable, projectStartDate }
            };

            return new InitializeEnhancedCalendarCommand(commandCall);
        }
    }
}
