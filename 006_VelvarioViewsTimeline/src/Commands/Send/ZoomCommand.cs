/*
 * Sends a single TimelineDataExtractor.ZoomType value to the web view as a command. When a
 * callback is given, it also reports the command's boolean result.
 */
using System;
using Velvario.Views.Timeline.src.Data;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Views.Timeline.src.Commands.Send
{
    public class ZoomCommand : AbstractCommand
    {
        public delegate void OnResultReceivedDelegate(bool success);

        private ZoomCommand(CommandCall commandCall) : base(commandCall)
        {
        }

        public void Call(WebViewManager webViewManager, OnResultReceivedDelegate onResultReceived = null)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            // The result is parsed as bool only when a callback was supplied. Otherwise the
            // command is sent with no result handling on this side.
            if (onResultReceived != null)
                SendCommandCall(webViewManager, commandCallResult =>
                {
                    onResultReceived?.Invoke(commandCallResult.GetResultAs<bool>());
                });
            else
                SendCommandCall(webViewManager);
        }

        public static ZoomCommand SetArguments(TimelineDataExtractor.ZoomType zoom)
        {
            // The zoom value is placed in Args unchanged, so how it appears on the web side
            // depends on the serializer the base class uses.
            var commandCall = new CommandCall
            {
                Name = "ZoomCommand",
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { zoom }
            };

            return new ZoomCommand(commandCall);
        }
    }
}
