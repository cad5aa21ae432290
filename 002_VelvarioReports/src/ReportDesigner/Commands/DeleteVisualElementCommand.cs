/*
 * Sends the web view a request to remove one visual element, identified by its GUID. SetArguments
 * builds the CommandCall, and Call sends it through the WebViewManager with no result callback.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
    public class DeleteVisualElementCommand : AbstractCommand
    {
        private DeleteVisualElementCommand(CommandCall commandCall) : base(commandCall)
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

        public static DeleteVisualElementCommand SetArguments(Guid guid)
        {
            // The Id is the element's GUID string rather than a fresh GUID, so building the
            // command twice for the same element gives the same Id. The GUID is also passed as the
            // only argument.
            var commandCall = new CommandCall
            {
                Name = nameof(DeleteVisualElementCommand),
                Id = guid.ToString(),
                Args = new object[]
                {
                    guid,
                },
            };

            return new DeleteVisualElementCommand(commandCall);
        }
    }
}
