// Stands in for the collaboration server's SignalR 2 endpoint on loopback: the requests of the
// SignalR 2 .NET client with the long polling transport (negotiate, connect, start, poll,
// reconnect, send, abort, ping) under <Url>/signalr, hub calls handed to MppHub, and the calls
// the hub makes on clients queued for their next poll. Other transports are refused, so the
// client falls back to long polling.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace CollaborationHub
{
    public class HubServer : IDisposable
    {
        /// <summary>
        /// Each poll is held for at most ten seconds, where SignalR's default ConnectionTimeout is
        /// 110 seconds.
        /// </summary>
        private static readonly TimeSpan PollTimeout = TimeSpan.FromSeconds(10);

        private readonly HttpListener listener = new HttpListener();
        private readonly ConcurrentDictionary<string, Connection> connections = new ConcurrentDictionary<string, Connection>();

        /// <summary>
        /// A client's queue of hub calls waiting for its poll.
        /// </summary>
        private class Connection
        {
            public readonly ConcurrentQueue<JObject> Messages = new ConcurrentQueue<JObject>();
            public readonly SemaphoreSlim Signal = new SemaphoreSlim(0);
            public int MessageId;
        }

        /// <summary>
        /// Serves on the port given, or a free one when it is 0; the drive folder holds the
        /// projects that clients join by their Drive365 id.
        /// </summary>
        public HubServer(string driveFolder, int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port + "/collaborationservice";
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/collaborationservice/");
            Hub = new MppHub(driveFolder, this);
        }

        /// <summary>
        /// The address a HubConnection is made with.
        /// </summary>
        public string Url { get; }

        public MppHub Hub { get; }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    _ = Task.Run(() => Serve(context));
                }
            });
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>
        /// Queues a call of a client method for the connection's next poll.
        /// </summary>
        internal void CallClient(string connectionId, string method, params object[] args)
        {
            if (connections.TryGetValue(connectionId, out Connection connection))
            {
                connection.Messages.Enqueue(new JObject { ["H"] = "MppHub", ["M"] = method, ["A"] = JArray.FromObject(args) });
                connection.Signal.Release();
            }
        }

        private async Task Serve(HttpListenerContext context)
        {
            try
            {
                string action = context.Request.Url.AbsolutePath.TrimEnd('/').Split('/').Last();
                string token = context.Request.QueryString["connectionToken"];
                string transport = context.Request.QueryString["transport"];
                if (action == "negotiate")
                {
                    // The connection token is the bare connection id, while SignalR hands out a
                    // protected token that also carries the user's identity.
                    string id = Guid.NewGuid().ToString();
                    connections[id] = new Connection();
                    // KeepAliveTimeout is null, so no keep-alives are sent and the client does not
                    // watch for them; SignalR by default announces 20 seconds here.
                    Reply(context, new JObject
                    {
                        ["Url"] = "/collaborationservice/signalr",
                        ["ConnectionToken"] = id,
                        ["ConnectionId"] = id,
                        ["KeepAliveTimeout"] = null,
                        ["DisconnectTimeout"] = 30.0,
                        ["ConnectionTimeout"] = PollTimeout.TotalSeconds,
                        ["TryWebSockets"] = false,
                        ["ProtocolVersion"] = "1.5",
                        ["TransportConnectTimeout"] = 5.0,
                        ["LongPollDelay"] = 0.0
                    });
                    return;
                }
                if (token == null || !connections.TryGetValue(token, out Connection connection))
                {
                    Reply(context, new JObject { ["Error"] = "Unknown connection." }, 400);
                    return;
                }
                if (transport != "longPolling" && action != "abort")
                {
                    Reply(context, new JObject { ["Error"] = "Only long polling is served." }, 400);
                    return;
                }
                switch (action)
                {
                    case "connect":
                        Reply(context, new JObject { ["C"] = connection.MessageId.ToString(), ["S"] = 1, ["M"] = new JArray() });
                        break;
                    case "start":
                        Reply(context, new JObject { ["Response"] = "started" });
                        break;
                    case "ping":
                        Reply(context, new JObject { ["Response"] = "pong" });
                        break;
                    case "poll":
                    case "reconnect":
                        await connection.Signal.WaitAsync(PollTimeout);
                        var messages = new JArray();
                        while (connection.Messages.TryDequeue(out JObject message))
                        {
                            messages.Add(message);
                        }
                        Reply(context, new JObject { ["C"] = Interlocked.Increment(ref connection.MessageId).ToString(), ["M"] = messages });
                        break;
                    case "send":
                        string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        string data = body.Split('&').First(pair => pair.StartsWith("data=", StringComparison.Ordinal)).Substring(5);
                        Reply(context, Invoke(token, JObject.Parse(Uri.UnescapeDataString(data.Replace('+', ' ')))));
                        break;
                    case "abort":
                        connections.TryRemove(token, out _);
                        connection.Signal.Release();
                        Hub.Leave(token);
                        Reply(context, new JObject());
                        break;
                    default:
                        Reply(context, new JObject { ["Error"] = "Unknown request " + action + "." }, 404);
                        break;
                }
            }
            catch (Exception)
            {
                context.Response.Abort();
            }
        }

        /// <summary>
        /// Runs a hub call {"H","M","A","I"}; the answer {"I","R"}, or {"I","E"} when the hub
        /// has no such method or it failed.
        /// </summary>
        private JObject Invoke(string connectionId, JObject call)
        {
            var answer = new JObject { ["I"] = call["I"] };
            string name = (string)call["M"];
            var args = ((JArray)call["A"] ?? new JArray()).ToList();
            var method = typeof(MppHub).GetMethods().FirstOrDefault(m => m.DeclaringType == typeof(MppHub) && string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == args.Count);
            if (method == null)
            {
                answer["E"] = "The hub has no method " + name + " with " + args.Count + " arguments.";
                return answer;
            }
            try
            {
                object[] values = method.GetParameters().Select((p, i) => args[i].Type == JTokenType.Null ? null : args[i].ToObject(p.ParameterType)).ToArray();
                object result;
                // One MppHub instance serves every call, one at a time under this lock, with
                // Caller set per call; SignalR builds a new hub instance for each invocation and
                // can run calls side by side.
                lock (Hub)
                {
                    Hub.Caller = connectionId;
                    result = method.Invoke(Hub, values);
                }
                if (method.ReturnType != typeof(void))
                {
                    answer["R"] = result == null ? JValue.CreateNull() : JToken.FromObject(result);
                }
            }
            catch (Exception e)
            {
                // The exception's message always reaches the client, while SignalR sends a generic
                // message unless detailed errors are turned on.
                answer["E"] = (e.InnerException ?? e).Message;
            }
            return answer;
        }

        private static void Reply(HttpListenerContext context, JObject json, int status = 200)
        {
            byte[] data = Encoding.UTF8.GetBytes(json.ToString(Newtonsoft.Json.Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=UTF-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
