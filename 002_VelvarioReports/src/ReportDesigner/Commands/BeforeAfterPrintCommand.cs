/*
 * Builds a one-way command that passes a beforePrint flag to the web view. SetArguments packs the
 * flag into a CommandCall and returns the command. Call then sends it through the WebViewManager
 * without waiting for a reply.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
    internal class BeforeAfterPrintCommand : AbstractCommand
    {
        private BeforeAfterPrintCommand(CommandCall commandCall) : base(commandCall)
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

        public static BeforeAfterPrintCommand SetArguments(bool beforePrint)
        {
            // Unlike the other commands here, no Id is set, so the call carries only its name and
            // the flag.
            var commandCall = new CommandCall
            {
                Name = nameof(BeforeAfterPrintCommand),
                Args = new object[]
                {
                    beforePrint,
                },
            };

            return new BeforeAfterPrintCommand(commandCall);
        }
    }
}
