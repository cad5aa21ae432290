using System;
using System.Collections.Specialized;
using System.Web;

namespace VelvarioErixLocalEngine_PCL.src
{
    /// <summary>
    /// Carries the assistant page's requests to the program: a request is a local-bridge address
    /// ("localapp://&lt;action&gt;?&lt;parameters&gt;") that the LocalApp set up for the page answers.
    /// </summary>
    public static class ErixLocalBridge
    {
        public const string Scheme = "localapp";

        private static LocalApp _localApp;

        public static void Setup(LocalApp localApp)
        {
            _localApp = localApp;
        }

        public static bool IsLocalBridgeUrl(string message)
        {
            return Uri.TryCreate(message, UriKind.Absolute, out Uri uri) && uri.Scheme == Scheme;
        }

        /// <summary>
        /// The answer to send back to the page; null before Setup.
        /// </summary>
        public static LocalAppResponse HandleMessageFromErix(string message)
        {
            if (_localApp == null)
                return null;

            var uri = new Uri(message);
            return _localApp.Handle(uri.Host, HttpUtility.ParseQueryString(uri.Query));
        }
    }

    /// <summary>
    /// The program's side of the bridge. It knows no action, so every request is answered as not
    /// supported.
    /// </summary>
    public class LocalApp
    {
        public LocalAppResponse Handle(string action, NameValueCollection parameters)
        {
            return new LocalAppResponse { Action = action, Success = false, Error = "The action '" + action + "' is not supported." };
        }
    }

    public class LocalAppResponse
    {
        public string Action { get; set; }

        public bool Success { get; set; }

        public string Error { get; set; }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
}
