/*
 * Subscribes to "UpdateDisplayOrderCommand" messages, each carrying a batch of display order
 * changes, and hands the whole batch to the supplied delegate in one call. The first command
 * argument is a JSON array whose items each hold a Guid and a DisplayOrder.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class UpdateDisplayOrderCommandReceiver
    {
        public const string CommandName = "UpdateDisplayOrderCommand";

        public delegate void OnUpdateDisplayOrderCommandReceiverDelegate(UpdateDisplayOrderCommandReceiver.UpdatedDisplayOrder[] updatedItems);

        /// <summary>
        /// One array item. The delegate receives these items in the same order as the array lists
        /// them.
        /// </summary>
        public sealed class UpdatedDisplayOrder
        {
            public Guid Guid { get; set; }
            public int DisplayOrder { get; set; }
        }

        public static void Register(WebViewManager webViewManager, OnUpdateDisplayOrderCommandReceiverDelegate onVisualElementDeleted)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onVisualElementDeleted == null)
            {
                throw new ArgumentNullException(nameof(onVisualElementDeleted));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, (string message) =>
            {
                var obj = JsonConvert.DeserializeObject<WebViewCommunication.Commands.CommandCall>(message);
                // Unlike the other receivers, this one casts the first argument to an array, so a
                // single object here throws.
                JArray args = (JArray)obj.Args[0];
                // An empty array yields an empty batch, and the delegate is still called with it.
                var updatedItems = args.ToObject<UpdateDisplayOrderCommandReceiver.UpdatedDisplayOrder[]>();

                onVisualElementDeleted.Invoke(updatedItems);
            });
        }
    }
}
