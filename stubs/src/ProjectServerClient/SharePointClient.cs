// Stands in for Microsoft.SharePoint.Client (the SharePoint client object model, not served here).
// A context keeps the objects asked for with Load and fills them on ExecuteQuery by posting one
// request to the site's client service (<url>/_vti_bin/client.svc/ProcessQuery); the loopback
// project server in stubs/ProjectServer answers it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    /// <summary>
    /// Queues the objects passed to Load by their path; ExecuteQuery posts one XML request with
    /// those paths and the queued actions, fills each object from the answer element with the same
    /// path, turns an Error element into a ServerException and then empties both queues.
    /// </summary>
    public class ClientObject
    {
        internal virtual string Path { get { return null; } }
        internal virtual void Fill(XElement e) { }
    }

    public class Web : ClientObject
    {
        internal override string Path { get { return "Web"; } }
    }

    public class ClientObjectCollection<T> : ClientObject, IEnumerable<T> where T : ClientObject
    {
        internal readonly ClientRuntimeContext Context;
        internal readonly List<T> Items = new List<T>();
        private readonly string path;
        private readonly Func<XElement, T> make;

        internal ClientObjectCollection(ClientRuntimeContext context, string path, Func<XElement, T> make)
        {
            Context = context;
            this.path = path;
            this.make = make;
        }

        internal override string Path { get { return path; } }

        internal override void Fill(XElement e)
        {
            Items.Clear();
            foreach (var item in e.Elements("Item")) Items.Add(make(item));
        }

        public IEnumerable<T> Where(Func<T, bool> predicate) { return new Query(this, predicate); }
        public IEnumerator<T> GetEnumerator() { return Items.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal class Query : IEnumerable<T>
        {
            internal readonly ClientObjectCollection<T> Source;
            private readonly Func<T, bool> predicate;
            internal Query(ClientObjectCollection<T> source, Func<T, bool> predicate) { Source = source; this.predicate = predicate; }
            public IEnumerator<T> GetEnumerator() { return Source.Items.Where(predicate).GetEnumerator(); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }
    }

    public class ServerException : Exception
    {
        public ServerException(string message) : base(message) { }
    }

    public class WebRequestExecutor
    {
        internal WebRequestExecutor(HttpWebRequest request) { WebRequest = request; }
        public HttpWebRequest WebRequest { get; private set; }
    }

    public class WebRequestEventArgs : EventArgs
    {
        internal WebRequestEventArgs(WebRequestExecutor executor) { WebRequestExecutor = executor; }
        public WebRequestExecutor WebRequestExecutor { get; private set; }
    }

    public class ClientRuntimeContext
    {
        private readonly List<ClientObject> toLoad = new List<ClientObject>();
        internal readonly List<XElement> Actions = new List<XElement>();

        public ClientRuntimeContext(string webFullUrl) { Url = webFullUrl; }
        public string Url { get; private set; }
        public ICredentials Credentials { get; set; }
        public Version ServerVersion { get; private set; }
        public event EventHandler<WebRequestEventArgs> ExecutingWebRequest;

        public void Load<T>(T clientObject) where T : ClientObject
        {
            toLoad.Add(clientObject);
        }

        public IEnumerable<T> LoadQuery<T>(IEnumerable<T> clientObjects) where T : ClientObject
        {
            // Only a Query made by Where is accepted here, and the whole source collection is
            // loaded with the predicate run locally on each enumeration, whereas the library sends
            // the filter with the request.
            Load(((ClientObjectCollection<T>.Query)clientObjects).Source);
            return clientObjects;
        }

        public virtual void ExecuteQuery()
        {
            var request = new XElement("Request", toLoad.Select(o => new XElement("Load", new XAttribute("Path", o.Path))), Actions);
            var http = (HttpWebRequest)WebRequest.Create(Url.TrimEnd('/') + "/_vti_bin/client.svc/ProcessQuery");
            http.Method = "POST";
            http.ContentType = "text/xml";
            http.Credentials = Credentials;
            ExecutingWebRequest?.Invoke(this, new WebRequestEventArgs(new WebRequestExecutor(http)));
            using (var w = new StreamWriter(http.GetRequestStream())) w.Write(request.ToString());
            XElement response;
            using (var r = (HttpWebResponse)http.GetResponse()) response = XElement.Load(r.GetResponseStream());
            var error = response.Element("Error");
            if (error != null) throw new ServerException(error.Value);
            ServerVersion = new Version((string)response.Attribute("Version") ?? "0.0");
            foreach (var o in toLoad)
            {
                var e = response.Elements("Object").FirstOrDefault(x => (string)x.Attribute("Path") == o.Path);
                if (e != null) o.Fill(e);
            }
            toLoad.Clear();
            Actions.Clear();
        }
    }

    public class ClientContext : ClientRuntimeContext
    {
        private Web web;
        public ClientContext(string webFullUrl) : base(webFullUrl) { }
        public Web Web { get { return web ?? (web = new Web()); } }
    }
}
