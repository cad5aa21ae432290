/*
 * Turns "OnVisualElementDeleted" messages from the web view into calls to a .NET callback carrying
 * the deleted element's GUID. Each message is parsed as a CommandCall, and its first argument is
 * read as a JSON object and mapped onto OnVisualElementDeletedArgs. The Guid property of that
 * object is then passed on.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    public static class OnVisualElementDeletedReceiver
    {
        public delegate void OnVisualElementDeletedReceiverDelegate(Guid visualElementGuid);


        public const string CommandName = "OnVisualElementDeleted";


        public static void Register(WebViewManager webViewManager, OnVisualElementDeletedReceiverDelegate onVisualElementDeleted)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onVisualElementDeleted == null)
            {
                throw new ArgumentNullException(nameof(onVisualElementDeleted));
            }

            // Receive call from JS
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                var commandCall = JsonConvert.DeserializeObject<CommandCall>(message);
                // There is no try/catch here. If the first argument is missing or is not a JSON
                // object, the handler throws instead of calling back.
                var args = (((object[])commandCall.Args)[0] as JObject).ToObject<OnVisualElementDeletedArgs>();
                onVisualElementDeleted(args.Guid);
            });
        }


        /// <summary>
        /// The Guid property name must match the key in the incoming JSON object. Otherwise the
        /// value keeps its default, Guid.Empty.
        /// </summary>
        public sealed class OnVisualElementDeletedArgs
        {
            public Guid Guid { get; set; }
        }
    }
}
