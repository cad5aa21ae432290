/*
 * Sends a single boolean to the web view to set whether page breaks are shown. SetArguments builds
 * the CommandCall with a new GUID Id and the flag as its only argument. Call sends it through the
 * WebViewManager without a result callback.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
    public class ShowPageBreaksCommand : AbstractCommand
    {
        private ShowPageBreaksCommand(CommandCall commandCall) : base(commandCall)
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
        /// A new Id is generated even when the same flag value is sent again, so each call is
        /// distinct.
        /// </summary>
        public static ShowPageBreaksCommand SetArguments(bool showPageBreaks)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(ShowPageBreaksCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[]
                {
                    showPageBreaks,
                },
            };

            return new ShowPageBreaksCommand(commandCall);
        }
    }
}
