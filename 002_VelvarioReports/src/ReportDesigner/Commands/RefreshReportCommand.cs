/*
 * Sends a Report and two flags to the web view to refresh the designer, as a one-way command.
 * SetArguments places report, newItems and preserveFocus in that order under a new GUID Id. Call
 * sends the command through the WebViewManager with no result handler.
 */
using System;
using Velvario.Reports.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
    public class RefreshReportCommand : AbstractCommand
    {
        private RefreshReportCommand(CommandCall commandCall) : base(commandCall)
        {
        }

        public void Call(WebViewManager webViewManager)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            // Just fire the message and don't wait for result if you don't need the result in .Net
            SendCommandCall(webViewManager, null);
        }

        /// <summary>
        /// Args is a plain array, so only position tells the values apart. The two bools must not
        /// be swapped.
        /// </summary>
        public static RefreshReportCommand SetArguments(Report report, bool newItems, bool preserveFocus)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(RefreshReportCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[]
                {
                    report,
                    newItems,
                    preserveFocus
                },
            };

            return new RefreshReportCommand(commandCall);
        }
    }
}
