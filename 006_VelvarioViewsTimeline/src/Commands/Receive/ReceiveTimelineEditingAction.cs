/*
 * Receives an editing action from the web view as JSON, converts it to a
 * TimelineDataExtractor.TimelineTrackingActions value and passes that value to a host delegate.
 * The message is parsed inside the registered handler, so each one is decoded on its own, using
 * the invariant culture.
 */
using System;
using Velvario.Views.Timeline.src.Data;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.Views.Timeline.src.Commands.Receive
{
    public class ReceiveTimelineEditingAction
    {
        public delegate void ReceiveTimelineEditingActionCommandDelegate(TimelineDataExtractor.TimelineTrackingActions timelineEditingAction);

        public const string CommandName = "ReceiveTimelineEditingAction";

        /// <summary>
        /// The class is private because only this handler reads it. Json.NET fills the enum
        /// property from either a numeric value or a member name given as a string.
        /// </summary>
        private sealed class ReceiveTimelineEditingActionParameters
        {
            public TimelineDataExtractor.TimelineTrackingActions TimelineEditingAction { get; set; }
        }

        public static void Register(WebViewManager webViewManager, ReceiveTimelineEditingActionCommandDelegate receiveTimelineEditingAction)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (receiveTimelineEditingAction == null)
            {
                throw new ArgumentNullException(CommandName);
            }


            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                // If the JSON has no TimelineEditingAction key, the enum stays at its zero value
                // and that value is forwarded.
                var parameters =
                    JsonConvert.DeserializeObject<ReceiveTimelineEditingActionParameters>(message,
                        new JsonSerializerSettings {Culture = System.Globalization.CultureInfo.InvariantCulture});

                receiveTimelineEditingAction.Invoke(parameters.TimelineEditingAction);
            });
        }
    }
}
