using Microsoft.Web.WebView2.Core;

namespace Velvario.GalraLix.Controls.WebView.Edge
{
    /// <summary>
    /// The execution state for a specific message handler.
    /// </summary>
    public class MessageHandlerExecutionState
    {
        /// <summary>
        /// The message sent to the message handler.
        /// </summary>
        public WebView2BaseMessage Message { get; private set; }

        /// <summary>
        /// The original web message event arguments.
        /// </summary>
        public CoreWebView2WebMessageReceivedEventArgs WebMessageEventArgs { get; private set; }

        /// <summary>
        /// The message handler.
        /// </summary>
        public WebViewEdge.WebView2MessageHandlerDelegate MessageHandler { get; private set; }

        /// <summary>
        /// Private constructor for making object creation using only the static methods.
        /// </summary>
        private MessageHandlerExecutionState()
        {
        }

        /// <summary>
        /// Factory method for construction.
        /// </summary>
        /// <param name="message">The message sent to the message handler.</param>
        /// <param name="originalEventArgs">The original web message event arguments.</param>
        /// <param name="messageHandler">The message handler to invoke.</param>
        public static MessageHandlerExecutionState Create(WebView2BaseMessage message, CoreWebView2WebMessageReceivedEventArgs originalEventArgs, WebViewEdge.WebView2MessageHandlerDelegate messageHandler)
        {
            // Instances come only from this factory, and the private setters fix all three values.
            // Each state therefore binds one message to its source event args and the handler
            // chosen for it.
            return new MessageHandlerExecutionState
            {
                Message = message,
                WebMessageEventArgs = originalEventArgs,
                MessageHandler = messageHandler,
            };
        }
    }
}
