/*
 * Subscribes to the "SetVisualElementMetricsCommand" interop message and turns each message into
 * one call of the supplied delegate. The call carries an element's Guid, position, size and column
 * widths. The message is parsed as a command call, and its first argument is converted to the
 * private Metrics shape. Its fields are passed on in the delegate's parameter order.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    static class SetVisualElementMetricsCommandReceiver
    {
        public const string CommandName = "SetVisualElementMetricsCommand";

        public delegate void SetVisualElementMetricsDelegate(Guid visualElementGuid, int x, int y, int width, int height, int[] columnsWidth);

        /// <summary>
        /// ColumnsWidth is null when the message omits it, and that null is passed on unchanged.
        /// Missing numbers stay 0.
        /// </summary>
        private sealed class Metrics
        {
            public Guid Guid { get; set; }
            public int X { get; set; }
            public int Y { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public int[] ColumnsWidth { get; set; }
        }

        public static void Register(WebViewManager webViewManager, SetVisualElementMetricsDelegate setVisualElementMetrics)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (setVisualElementMetrics == null)
            {
                throw new ArgumentNullException(nameof(setVisualElementMetrics));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, (string message) =>
            {
                var obj = JsonConvert.DeserializeObject<CommandCall>(message);
                // If the first argument is not a JSON object, this cast throws and the delegate is
                // not called.
                JObject args = (JObject)obj.Args[0];
                Metrics metrics = args.ToObject<Metrics>();

                setVisualElementMetrics.Invoke(metrics.Guid, metrics.X, metrics.Y, metrics.Width, metrics.Height, metrics.ColumnsWidth);
            });
        }
    }
}
