/*
 * Subscribes to "ShowCustomizationDialog" messages and forwards the parsed element Guid to the
 * supplied delegate. The first argument carries the Guid as a plain string.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using System;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class ShowCustomizationDialogReceiver
    {
        public const string CommandName = "ShowCustomizationDialog";

        public delegate void ShowCustomizationDialogReceiverDelegate(Guid visualElementGuid);

        public static void Register(WebViewManager webViewManager, ShowCustomizationDialogReceiverDelegate onShowCustomizationDialog)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onShowCustomizationDialog == null)
            {
                throw new ArgumentNullException(nameof(onShowCustomizationDialog));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, (string message) =>
            {
                var obj = JsonConvert.DeserializeObject<WebViewCommunication.Commands.CommandCall>(message);
                // There is no argument object here: the first argument is cast straight to string.
                // Guid.Parse throws FormatException for text that is not a Guid, and the delegate
                // is then not called.
                Guid visualElementGuid = Guid.Parse((string)obj.Args[0]);

                onShowCustomizationDialog.Invoke(visualElementGuid);
            });
        }
    }
}
