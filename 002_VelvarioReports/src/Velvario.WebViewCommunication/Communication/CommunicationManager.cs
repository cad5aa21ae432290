using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.WebViewCommunication.Communication
{
    /// <summary>
    /// Sends command calls to the page and routes its messages: a reply goes to the callback
    /// waiting for its Id, any other message to the handler registered for its Name. Both run
    /// through the web view's dispatcher, on the UI thread.
    /// </summary>
    public class CommunicationManager
    {
        private readonly IWebView _webView;
        private readonly Dispatcher _dispatcher;
        private readonly Dictionary<string, Action<string>> _handlers = new Dictionary<string, Action<string>>();
        private readonly Dictionary<string, Action<CommandCallResult>> _pendingResults = new Dictionary<string, Action<CommandCallResult>>();

        public CommunicationManager(IWebView webView)
        {
            _webView = webView ?? throw new ArgumentNullException(nameof(webView));
            _dispatcher = webView.CreateWebViewDispatcher();
        }

        /// <summary>
        /// A later handler for the same name replaces the earlier one.
        /// </summary>
        public void RegisterInteropMessageHandler(string commandName, Action<string> handler)
        {
            lock (_handlers)
            {
                _handlers[commandName] = handler;
            }
        }

        public void SendCommandCall(CommandCall commandCall, Action<CommandCallResult> onResultReceived)
        {
            if (onResultReceived != null)
            {
                lock (_pendingResults)
                {
                    _pendingResults[commandCall.Id] = onResultReceived;
                }
            }

            _webView.PostWindowMessage(JsonConvert.SerializeObject(commandCall));
        }

        /// <summary>
        /// Messages that are not JSON objects, or that neither answer a call nor name a handler,
        /// are not aimed at us and are dropped.
        /// </summary>
        public void OnWindowMessageReceived(string messageJson)
        {
            JObject message;
            try
            {
                var token = JToken.Parse(messageJson);
                // The page may post its message already turned into a JSON string.
                if (token.Type == JTokenType.String)
                {
                    token = JToken.Parse((string)token);
                }
                message = token as JObject;
            }
            catch (JsonException)
            {
                return;
            }

            if (message == null)
            {
                return;
            }

            var id = (string)message["Id"];
            Action<CommandCallResult> onResult = null;
            if (id != null && message.ContainsKey("Result"))
            {
                lock (_pendingResults)
                {
                    if (_pendingResults.TryGetValue(id, out onResult))
                    {
                        _pendingResults.Remove(id);
                    }
                }
            }

            if (onResult != null)
            {
                var result = message.ToObject<CommandCallResult>();
                _dispatcher.Invoke(() => onResult(result));
                return;
            }

            var name = (string)message["Name"];
            Action<string> handler = null;
            lock (_handlers)
            {
                if (name == null || !_handlers.TryGetValue(name, out handler))
                {
                    return;
                }
            }

            var json = message.ToString(Formatting.None);
            _dispatcher.Invoke(() => handler(json));
        }
    }
}
