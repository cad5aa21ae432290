/*
 * Sends a page width and height to the web view as a one-way command. SetArguments stores width
 * first and height second in Args under a new GUID Id. Call hands the call to the WebViewManager
 * without waiting for a reply.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
    public class SetPageSettingsCommand : AbstractCommand
    {
        private SetPageSettingsCommand(CommandCall commandCall) : base(commandCall)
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
        /// No range check is made here, so zero or negative sizes are passed through unchanged.
        /// </summary>
        public static SetPageSettingsCommand SetArguments(double width, double height)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(SetPageSettingsCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[]
                {
                    width,
                    height
                },
            };

            return new SetPageSettingsCommand(commandCall);
        }
    }
}
