/*
 * Sends a text box visual element to the web view for insertion as a one-way command. SetArguments
 * wraps the element as the only argument under a fresh GUID Id. Call hands it to the
 * WebViewManager without a result callback, so the .NET side gets no outcome back.
 */
using System;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
    public class InsertTextBoxCommand : AbstractCommand
    {
        private InsertTextBoxCommand(CommandCall commandCall) : base(commandCall)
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
        /// The command can be built without a manager; a manager is needed only when Call is made.
        /// </summary>
        public static InsertTextBoxCommand SetArguments(TextBoxVisualElement textBoxVisualElement)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(InsertTextBoxCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[]
                {
                    textBoxVisualElement,
                },
            };

            return new InsertTextBoxCommand(commandCall);
        }
    }
}
