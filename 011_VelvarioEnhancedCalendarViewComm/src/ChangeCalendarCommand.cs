/*
 * Packages the calendar change (non-working events, working days and the week start value) into a
 * command call. The call gets the class name and a fresh GUID id, and Call sends it through a
 * WebViewManager. The private constructor means instances come only from SetArguments.
 */
using System;
using System.Collections.Generic;
using Velvario.EnhancedCalendar.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.EnhancedCalendarView.Commands
{
    class ChangeCalendarCommand : AbstractCommand
    {
        private ChangeCalendarCommand(CommandCall commandCall) : base(commandCall)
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
        /// Arguments go into a positional array in parameter order, so reordering them changes what
        /// each slot carries.
        /// </summary>
        public static ChangeCalendarCommand SetArguments(List<EnhancedNonWorkingTimeEvent> nonWorkingEvents, List<EnhancedCalendarWorkingDay> workingDays, int weekStartsOn)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(ChangeCalendarCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { nonWorkingEvents, workingDays, weekStartsOn }
            };

            return new ChangeCalendarCommand(commandCall);
        }
    }
}
