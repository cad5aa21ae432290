/*
 * Sends a "GetCurrentSelectedElement" command to the web view with one boolean argument. Instances
 * come only from SetArguments, and Call sends the command without attaching a result callback.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Views.Timeline.src.Commands.Send
{
    public class GetCurrentSelectedElement : AbstractCommand
    {
        private GetCurrentSelectedElement(CommandCall commandCall) : base(commandCall)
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
        /// forRemove is the only element of Args, so the receiving side finds it at position 0.
        /// </summary>
        public static GetCurrentSelectedElement SetArguments(bool forRemove)
        {
            var commandCall = new CommandCall
            {
                Name = "GetCurrentSelectedElement",
                Id = Guid.NewGuid().ToString(),
                Args = new object[] { forRemove }
            };

            return new GetCurrentSelectedElement(commandCall);
        }
    }
}
