/*
 * Subscribes to the "ShowContextMenu" interop message and forwards the two coordinate pairs it
 * carries to the supplied delegate. Each message is parsed as a command call, and its first
 * argument, a JSON object, is mapped onto the private ShowContextMenu shape.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class ShowContextMenuCommandReceiver
    {
        public const string CommandName = "ShowContextMenu";

        public delegate void ShowContextMenuDelegate(float x, float y, float pageX, float pageY);

        /// <summary>
        /// JSON keys are matched to these property names. A property with no matching key stays 0.
        /// XPos and YPos arrive as the delegate's x and y.
        /// </summary>
        private sealed class ShowContextMenu
        {
            public float XPos { get; set; }
            public float YPos { get; set; }
            public float PageX { get; set; }
            public float PageY { get; set; }
        }

        public static void Register(WebViewManager webViewManager, ShowContextMenuDelegate onShowContextMenu)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onShowContextMenu == null)
            {
                throw new ArgumentNullException(nameof(onShowContextMenu));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, (string message) =>
            {
                var obj = JsonConvert.DeserializeObject<CommandCall>(message);
                JObject args = (JObject)obj.Args[0];
                var position = args.ToObject<ShowContextMenu>();

                // The argument order matters: x and y come first, then pageX and pageY.
                onShowContextMenu.Invoke(position.XPos, position.YPos, position.PageX, position.PageY);
            });
        }
    }
}
