/*
 * Turns a context-menu message from the web view into a call to a host delegate. The JSON payload
 * is read into a private class that holds two coordinate pairs, a task unique ID and a
 * TimelineDataExtractor.ContextMenuFor value. Each field is then passed by position to the
 * delegate.
 */
using System;
using Velvario.Views.Timeline.src.Data;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.Views.Timeline.src.Commands.Receive
{
    internal class ShowContextMenuForElemet
    {
        public delegate void ShowContextMenuForElementDelegate(float x, float y, float px, float py, int tuid, TimelineDataExtractor.ContextMenuFor forElement);

        public const string CommandName = "ShowContextMenuForElement";

        /// <summary>
        /// These property names form the JSON contract for the incoming message. Json.NET skips
        /// keys that match no property, so renaming one leaves that value at zero without raising
        /// an error.
        /// </summary>
        private sealed class ShowContextMenuForElement
        {
            public float XPos { get; set; }
            public float YPos { get; set; }
            public float PageX { get; set; }
            public float PageY { get; set; }
            public int TaskUniqueID { get; set; }
            public TimelineDataExtractor.ContextMenuFor ForElement { get; set; }

        }

        public static void Register(
            WebViewManager webViewManager,
            ShowContextMenuForElementDelegate onShowContextMenuForElement)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onShowContextMenuForElement == null)
            {
                throw new ArgumentNullException(nameof(onShowContextMenuForElement));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                // Json.NET's default settings are used here, because no serializer settings object
                // is passed.
                var parameters =
                    JsonConvert.DeserializeObject<ShowContextMenuForElement>(message);

                // XPos and YPos go into x and y, and PageX and PageY go into px and py.
                onShowContextMenuForElement(parameters.XPos, parameters.YPos, parameters.PageX, parameters.PageY, parameters.TaskUniqueID, parameters.ForElement);
            });
        }
    }
}
