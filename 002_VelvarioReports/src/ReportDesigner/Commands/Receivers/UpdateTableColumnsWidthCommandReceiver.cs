/*
 * Subscribes to "UpdateTableColumnsWidth" messages. It forwards the table's Guid and its new
 * column widths, both read from the first argument, to the supplied delegate.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class UpdateTableColumnsWidthCommandReceiver
    {
        public const string CommandName = "UpdateTableColumnsWidth";

        public delegate void UpdateTableColumnsWidthDelegate(Guid visualElementGuid, int[] widths);

        /// <summary>
        /// ColumnWidths is passed on exactly as received, with no length check; for example, [192,
        /// 192, 192, 192] for the preset four-column table. It is null when the key is absent.
        /// </summary>
        public sealed class UpdateTableColumnsWidth
        {
            public Guid Guid { get; set; }
            public int[] ColumnWidths { get; set; }
        }

        public static void Register(WebViewManager webViewManager, UpdateTableColumnsWidthDelegate onUpdateTableColumnsWidth)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onUpdateTableColumnsWidth == null)
            {
                throw new ArgumentNullException(nameof(onUpdateTableColumnsWidth));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, (string message) =>
            {
                var obj = JsonConvert.DeserializeObject<CommandCall>(message);
                // The first argument must be a JSON object with Guid and ColumnWidths keys; any
                // other token type makes this cast throw.
                JObject args = (JObject)obj.Args[0];
                UpdateTableColumnsWidth updateTableColumnsWidthObj = args.ToObject<UpdateTableColumnsWidth>();

                onUpdateTableColumnsWidth.Invoke(updateTableColumnsWidthObj.Guid, updateTableColumnsWidthObj.ColumnWidths);
            });
        }
    }
}
