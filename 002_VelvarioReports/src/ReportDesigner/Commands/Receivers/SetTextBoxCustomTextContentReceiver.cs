/*
 * Subscribes a handler to the "SetTextBoxCustomTextContent" interop message. Each message is
 * parsed as a command call, and its first argument is read as an object with Guid and
 * HtmlTextContent. Both values are then passed to the given delegate. Handling starts only after
 * Register is called.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class SetTextBoxCustomTextContentReceiver
    {
        public const string CommandName = "SetTextBoxCustomTextContent";

        public delegate void SetTextBoxCustomTextContentReceiverDelegate(Guid visualElementGuid, string content);

        /// <summary>
        /// Shape of the first command argument. If a JSON key is missing, Guid stays Guid.Empty or
        /// HtmlTextContent stays null, and that value is passed on.
        /// </summary>
        public sealed class UpdatedTextBoxContent
        {
            public Guid Guid { get; set; }
            public string HtmlTextContent { get; set; }
        }

        public static void Register(WebViewManager webViewManager, SetTextBoxCustomTextContentReceiverDelegate onSetTextBoxCustomTextContent)
        {
            // Both arguments are checked before registration, so a null never reaches the message
            // handler.
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onSetTextBoxCustomTextContent == null)
            {
                throw new ArgumentNullException(nameof(onSetTextBoxCustomTextContent));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, (string message) =>
            {
                var obj = JsonConvert.DeserializeObject<WebViewCommunication.Commands.CommandCall>(message);
                // The first argument must be a JSON object; the cast throws for any other token,
                // and the delegate is then not called.
                JObject args = (JObject)obj.Args[0];
                var result = args.ToObject<UpdatedTextBoxContent>();

                onSetTextBoxCustomTextContent.Invoke(result.Guid, result.HtmlTextContent);
            });
        }
    }
}
