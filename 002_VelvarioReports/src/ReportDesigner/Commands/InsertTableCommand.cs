/*
 * Sends a table visual element and its table data set to the web view for insertion, without
 * waiting for a reply. SetArguments puts the element first and the data second in Args under a new
 * GUID Id, and Call sends the call through the WebViewManager.
 */
using System;
using Velvario.Reports.SharedModels.Models.ReportData;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
    public class InsertTableCommand : AbstractCommand
    {
        private InsertTableCommand(CommandCall commandCall) : base(commandCall)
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
        /// Each invocation gets its own Id from Guid.NewGuid, so two inserts built from the same
        /// element still produce distinct calls.
        /// </summary>
        public static InsertTableCommand SetArguments(TableVisualElement tableVisualElement, TableDataSet tableData)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(InsertTableCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[]
                {
                    tableVisualElement,
                    tableData,
                },
            };

            return new InsertTableCommand(commandCall);
        }
    }
}
