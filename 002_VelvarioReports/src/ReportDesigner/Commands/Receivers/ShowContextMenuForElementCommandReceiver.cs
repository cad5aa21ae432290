/*
 * Subscribes to "ShowContextMenuForElement" messages. For each one, it calls the supplied delegate
 * with the element Guid and the click position read from the message's first argument. Unlike the
 * plain context menu command, only one coordinate pair is carried.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class ShowContextMenuForElementCommandReceiver
    {
        public const string CommandName = "ShowContextMenuForElement";

        public delegate void ShowContextMenuForElementDelegate(Guid visualElementGuid, float x, float y);

        /// <summary>
        /// If a JSON key is missing, Guid stays Guid.Empty or the position stays 0, and these
        /// values are passed on as they are.
        /// </summary>
        private sealed class ShowContextMenuForElement
        {
            public Guid Guid { get; set; }
            public float XPos { get; set; }
            public float YPos { get; set; }
        }

        public static void Register(WebViewManager webViewManager, ShowContextMenuForElementDelegate onShowContextMenuForElement)
        {
            // The null checks run at registration, so a failure shows up there rather than when a
            // message arrives.
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onShowContextMenuForElement == null)
            {
                throw new ArgumentNullException(nameof(onShowContextMenuForElement));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, (string message) =>
            {
                var obj = JsonConvert.DeserializeObject<CommandCall>(message);
                JObject args = (JObject)obj.Args[0];
                var result = args.ToObject<ShowContextMenuForElement>();

                onShowContextMenuForElement.Invoke(result.Guid, result.XPos, result.YPos);
            });
        }
    }
}
