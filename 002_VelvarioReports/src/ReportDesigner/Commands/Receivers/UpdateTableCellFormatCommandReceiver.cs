/*
 * Subscribes to "UpdateTableCellFormat" messages and turns each one into a
 * TableVisualElementCellFormat for one table cell. The message's first argument is deserialized
 * into the UpdateTableCellFormat transfer shape. CreateTableVisualElementCellFormatObject then
 * copies it field by field into the model, which is passed with the table's Guid to the supplied
 * delegate. The Guid stays on the transfer object and is not copied into the model.
 */
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class UpdateTableCellFormatCommandReceiver
    {
        public const string CommandName = "UpdateTableCellFormat";

        public delegate void UpdateTableCellFormatDelegate(Guid visualElementGuid, TableVisualElementCellFormat tableVisualElementCellFormat);

        /// <summary>
        /// Transfer shape of the first command argument. Column and Row pick the cell, and the
        /// remaining properties are its formatting. A missing JSON key leaves false, 0 or null.
        /// </summary>
        public sealed class UpdateTableCellFormat
        {
            public Guid Guid { get; set; }
            public int Column { get; set; }
            public int Row { get; set; }
            public bool IsBold { get; set; }
            public bool IsItalic { get; set; }
            public bool IsUnderline { get; set; }
            public string FontName { get; set; }
            /// <summary>
            /// The font size and both colours are kept as strings and copied exactly as received,
            /// without parsing.
            /// </summary>
            public string FontSize { get; set; }
            public string TextColor { get; set; }
            public string BackgroundColor { get; set; }
            public Alignment TextAlignment { get; set; }
        }

        /// <summary>
        /// Reads every property of its argument without a null check, so a null argument throws
        /// NullReferenceException. Each call returns a new model object.
        /// </summary>
        public static TableVisualElementCellFormat CreateTableVisualElementCellFormatObject(UpdateTableCellFormat updateTableCellFormatObj)
        {
            return new TableVisualElementCellFormat
            {
                Column = updateTableCellFormatObj.Column,
                Row = updateTableCellFormatObj.Row,
                IsBold = updateTableCellFormatObj.IsBold,
                IsItalic = updateTableCellFormatObj.IsItalic,
                IsUnderline = updateTableCellFormatObj.IsUnderline,
                FontName = updateTableCellFormatObj.FontName,
                FontSize = updateTableCellFormatObj.FontSize,
                TextColor = updateTableCellFormatObj.TextColor,
                BackgroundColor = updateTableCellFormatObj.BackgroundColor,
                TextAlignment = updateTableCellFormatObj.TextAlignment
            };
        }

        public static void Register(WebViewManager webViewManager, UpdateTableCellFormatDelegate onUpdateTableCellFormat)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onUpdateTableCellFormat == null)
            {
                throw new ArgumentNullException(nameof(onUpdateTableCellFormat));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, (string message) =>
            {
                var obj = JsonConvert.DeserializeObject<CommandCall>(message);
                JObject args = (JObject)obj.Args[0];
                UpdateTableCellFormat updateTableCellFormatObj = args.ToObject<UpdateTableCellFormat>();
                // A fresh model object is built for each message, so the delegate gets its own
                // instance.
                TableVisualElementCellFormat tableVisualElementCellFormat = CreateTableVisualElementCellFormatObject(updateTableCellFormatObj);

                onUpdateTableCellFormat.Invoke(updateTableCellFormatObj.Guid, tableVisualElementCellFormat);
            });
        }
    }
}
