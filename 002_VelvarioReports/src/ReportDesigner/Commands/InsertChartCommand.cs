/*
 * Sends a chart definition together with its chart data to the web view for insertion, without
 * waiting for a reply. SetArguments packs both objects, in that order, into a CommandCall with a
 * new GUID Id, and Call sends it through the WebViewManager.
 */
using System;
using Velvario.Reports.SharedModels.Models.ReportData;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
    public class InsertChartCommand : AbstractCommand
    {
        private InsertChartCommand(CommandCall commandCall) : base(commandCall)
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
        /// Both values go into Args as given. Nothing here rejects a null element or null data.
        /// </summary>
        public static InsertChartCommand SetArguments(ChartVisualElement chartVisualElement, ChartData chartData)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(InsertChartCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[]
                {
                    chartVisualElement,
                    chartData,
                },
            };

            return new InsertChartCommand(commandCall);
        }
    }
}
