/*
 * Subscribes to "ShowFieldsPanel" messages and forwards the element Guid to the supplied delegate.
 * The Guid is sent in string form as the first argument.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using System;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class ShowFieldsPanelReceiver
    {
        public const string CommandName = "ShowFieldsPanel";

        public delegate void ShowFieldsPanelDelegate(Guid visualElementGuid);
        
        public static void Register(WebViewManager webViewManager, ShowFieldsPanelDelegate onShowFieldsPanel)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onShowFieldsPanel == null)
            {
                throw new ArgumentNullException(nameof(onShowFieldsPanel));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, (string message) =>
            {
                var obj = JsonConvert.DeserializeObject<WebViewCommunication.Commands.CommandCall>(message);
                // Guid.Parse accepts the usual Guid text forms, such as with or without hyphens or
                // braces. Any other text throws before the delegate runs.
                Guid visualElementGuid = Guid.Parse((string)obj.Args[0]);

                onShowFieldsPanel.Invoke(visualElementGuid);
            });
        }
    }
}
