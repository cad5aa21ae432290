/*
 * Sends the report definition, its data and the designer configuration to the web view to set up
 * the designer, and can report back whether this succeeded. SetArguments fixes the argument order
 * as definition, data, config and uses a new GUID Id. Call sends the call and, if a callback is
 * given, reads the reply as a bool and passes it on.
 */
using System;
using Velvario.Reports.ReportDesigner.Models;
using Velvario.Reports.SharedModels.Models.ReportData;
using Velvario.Reports.SharedModels.Models.ReportDefinition;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
    public class InitializeReportDesignerCommand : AbstractCommand
    {
        public delegate void OnResultReceivedDelegate(bool success);


        private InitializeReportDesignerCommand(CommandCall commandCall) : base(commandCall)
        {
        }

        public void Call(WebViewManager webViewManager, OnResultReceivedDelegate onResultReceived = null)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onResultReceived == null)
            {
                SendCommandCall(webViewManager, null);
            }
            else
            {
                // The result is converted with GetResultAs<bool>, so the reply must be a boolean
                // for the callback to receive a meaningful value. The callback is not invoked when
                // none was supplied.
                SendCommandCall(webViewManager, commandCallResult => onResultReceived?.Invoke(commandCallResult.GetResultAs<bool>()));
            }
        }

        public static InitializeReportDesignerCommand SetArguments(ReportDefinition reportDefinition, ReportData reportData, ReportDesignerConfig config)
        {
            var commandCall = new CommandCall
            {
                Name = nameof(InitializeReportDesignerCommand),
                Id = Guid.NewGuid().ToString(),
                Args = new object[]
                {
                    reportDefinition,
                    reportData,
                    config,
                },
            };

            return new InitializeReportDesignerCommand(commandCall);
        }
    }
}
