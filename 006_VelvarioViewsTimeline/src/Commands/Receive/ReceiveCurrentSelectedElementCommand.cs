/*
 * Receives a JSON message holding a task unique ID and a removal flag, and hands both values to a
 * host delegate. Inside the registered handler the text is deserialized into the nested parameters
 * class and then unpacked into the delegate's two arguments. The property names of that class must
 * match the keys the web side sends.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.Views.Timeline.src.Commands.Receive
{
    public class ReceiveCurrentSelectedElementCommand
    {
        public delegate void ReceiveCurrentSelectedElementCommandDelegate(int taskUID, bool forRemove);

        public const string CommandName = "ReceiveCurrentSelectedElementCommand";

        /// <summary>
        /// This class is the shape of the JSON payload. Json.NET matches keys to these properties
        /// without regard to case. A key that is absent leaves its property at the default, 0 or
        /// false.
        /// </summary>
        public class ReceiveCurrentSelectedElementCommandParameters
        {
            public int TaskUniqueID { get; set; }
            public bool ForRemove { get; set; }
        }

        public static void Register(WebViewManager webViewManager, ReceiveCurrentSelectedElementCommandDelegate ReceiveCurrentSelectedElementCommand)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (ReceiveCurrentSelectedElementCommand == null)
            {
                throw new ArgumentNullException(CommandName);
            }


            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                // Parsing with the invariant culture keeps number handling independent of the host
                // machine's locale settings.
                var parameters =
                    JsonConvert.DeserializeObject<ReceiveCurrentSelectedElementCommandParameters>(message,
                        new JsonSerializerSettings {Culture = System.Globalization.CultureInfo.InvariantCulture});

                // TaskUniqueID goes to taskUID and ForRemove goes to forRemove, in that order.
                ReceiveCurrentSelectedElementCommand.Invoke(parameters.TaskUniqueID, parameters.ForRemove);
            });
        }
    }
}
