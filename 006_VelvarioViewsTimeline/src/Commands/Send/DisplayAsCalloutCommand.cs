/*
 * Builds and sends an argument-free command named "DisplayAsCalloutCommand" to the web view. The
 * constructor is private, so callers get an instance from SetArguments and then call Call, which
 * dispatches it through the AbstractCommand base.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Views.Timeline.src.Commands.Send
{
    public class DisplayAsCalloutCommand : AbstractCommand
    {
        private DisplayAsCalloutCommand(CommandCall commandCall) : base(commandCall)
        {
        }

        public void Call(WebViewManager webViewManager)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            SendCommandCall(webViewManager);
        }

        /// <summary>
        /// Each call creates a new GUID as the command ID, so separate instances can be told apart
        /// even though their names match and their argument lists are empty.
        /// </summary>
        public static DisplayAsCalloutCommand SetArguments()
        {
            var commandCall = new CommandCall
            {
                Name = "DisplayAsCalloutCommand",
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { }
            };

            return new DisplayAsCalloutCommand(commandCall);
        }
    }
}
