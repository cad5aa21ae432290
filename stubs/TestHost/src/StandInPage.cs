// Stands in for the local web pages (report designer, timeline, calendar, ...) and the WebView2
// control showing them: the pages are not in this repo and the browser runtime does not run here.
// It records the command calls the program sends and sends the messages and replies a page would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace TestHost
{
    public class StandInPage : IWebView
    {
        /// <summary>Command calls received from the program, in order.</summary>
        public List<CommandCall> Commands { get; } = new List<CommandCall>();

        /// <summary>Replies the program gave to the page's own calls (Id with Result or Error), in order.</summary>
        public List<JObject> Replies { get; } = new List<JObject>();

        public List<string> NavigatedUrls { get; } = new List<string>();

        /// <summary>Replies the page gives at once to a command, by command name.</summary>
        public Dictionary<string, Func<CommandCall, object>> Answers { get; } = new Dictionary<string, Func<CommandCall, object>>();

        public bool IsInitialized { get; private set; }

        public event EventHandler<WindowMessageReceivedEventArgs> WindowMessageReceived;

        public Task Initialize()
        {
            IsInitialized = true;
            return Task.FromResult(0);
        }

        public WebViewManager InitializeWebViewManager() => new Manager(this);

        public void Navigate(string url) => NavigatedUrls.Add(url);

        public Dispatcher CreateWebViewDispatcher() => new ImmediateDispatcher();

        public void PostWindowMessage(string messageJson)
        {
            var call = JsonConvert.DeserializeObject<CommandCall>(messageJson);
            if (call.Name == null)
            {
                Replies.Add(JObject.Parse(messageJson));
                return;
            }
            Commands.Add(call);
            if (Answers.TryGetValue(call.Name, out var answer))
            {
                Reply(call, answer(call));
            }
        }

        public Task<Stream> PrintToPdfStream() => Task.FromResult<Stream>(new MemoryStream());

        public Task<Stream> ExportToPng(bool fullsize = true) => Task.FromResult<Stream>(new MemoryStream());

        /// <summary>Sends a page message as a command call with the given arguments.</summary>
        public void Send(string name, params object[] args) =>
            Post(new CommandCall { Name = name, Id = Guid.NewGuid().ToString(), Args = args });

        /// <summary>Sends a page message of any shape.</summary>
        public void Post(object message) =>
            WindowMessageReceived?.Invoke(this, new WindowMessageReceivedEventArgs("stand-in page", JsonConvert.SerializeObject(message)));

        public void Reply(CommandCall call, object result) => Post(new { call.Id, Result = result });

        private sealed class Manager : WebViewManager
        {
            public Manager(IWebView webView) : base(webView)
            {
            }

            protected override void ApplyDefaultWebViewSettings()
            {
            }

            protected override void SetupWebResourceLoading()
            {
            }

            protected override Task SetupAgnosticWindowMessageProtocol() => Task.FromResult(0);
        }

        private sealed class ImmediateDispatcher : Dispatcher
        {
            public override void Invoke(Action action) => action();
        }
    }
}
