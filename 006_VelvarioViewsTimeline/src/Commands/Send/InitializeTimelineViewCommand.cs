/*
 * Packs the timeline definition, timeline data, regional settings and two scroll values into one
 * command for the web view, and can report a boolean result. SetArguments builds the CommandCall
 * with a new GUID. Call then sends it and attaches a result handler only when the caller supplied
 * one.
 */
using System;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Views.Timeline.src.Commands.Send
{
    public class InitializeTimelineViewCommand : AbstractCommand
    {
        public delegate void OnResultReceivedDelegate(bool success);

        private InitializeTimelineViewCommand(CommandCall commandCall) : base(commandCall)
        {
        }

        public void Call(WebViewManager webViewManager, OnResultReceivedDelegate onResultReceived = null)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            // With a callback, the command result is read as bool and handed to it. Without one,
            // the plain send overload is used and no result handling is set up.
            if (onResultReceived != null)
                SendCommandCall(webViewManager, commandCallResult =>
                {
                    onResultReceived?.Invoke(commandCallResult.GetResultAs<bool>());
                });
            else
                SendCommandCall(webViewManager);
        }

        public static InitializeTimelineViewCommand SetArguments(TimelineDefinition timelineDefinition,
            TimelineData timelineData, TimelineRegionalSettings regionalSettings, int horizontalScrollValue,
            int verticalScrollValue)
        {
            // Args are positional, in this order: definition, data, regional settings, horizontal
            // scroll, vertical scroll. The receiving side must read them in the same order.
            var commandCall = new CommandCall
            {
                Name = "InitializeTimelineViewCommand",
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { timelineDefinition, timelineData, regionalSettings, horizontalScrollValue, verticalScrollValue }
            };

            return new InitializeTimelineViewCommand(commandCall);
        }
    }
}
