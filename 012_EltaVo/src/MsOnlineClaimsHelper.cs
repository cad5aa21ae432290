/*
 * Signs a SharePoint client context in with a user name and password in two steps. A WS-Trust
 * Issue request to a fixed token service returns a bearer token for the site's root, and that
 * token is posted to the site's sign-in form, whose response fills a cookie container. The
 * ExecutingWebRequest handler must be attached to the context before its first request. It runs
 * SignIn once and gives the same container to every later request, so those cookies are the only
 * state shared between requests.
 */
using System;
using System.IdentityModel.Protocols.WSTrust;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using Microsoft.SharePoint.Client;

namespace EltaVo
{
    /// <summary>
    /// Claims sign-in for a Project Online site: asks Microsoft Online's security token service
    /// for a token for the user, posts it to the site's sign-in page and keeps the cookies the
    /// site sets; every request of the client context then carries them.
    /// </summary>
    public class MsOnlineClaimsHelper
    {
        private const string stsUrl = "https://login.microsoftonline.com/extSTS.srf";
        private readonly Uri siteUri;
        private readonly string username;
        private readonly string password;
        private CookieContainer cookies;

        public MsOnlineClaimsHelper(string url, string username, string password)
        {
            siteUri = new Uri(url);
            this.username = username;
            this.password = password;
        }

        public void clientContext_ExecutingWebRequest(object sender, WebRequestEventArgs e)
        {
            // Sign-in is lazy and runs on the first handled request. If SignIn throws, nothing is
            // assigned, cookies stays null and the next request tries again.
            e.WebRequestExecutor.WebRequest.CookieContainer = cookies ?? (cookies = SignIn());
        }

        private CookieContainer SignIn()
        {
            string site = siteUri.GetLeftPart(UriPartial.Authority) + "/";
            var rst = new RequestSecurityToken(RequestTypes.Issue) { AppliesTo = new EndpointReference(site), KeyType = KeyTypes.Bearer };
            var binding = new WSHttpBinding(SecurityMode.TransportWithMessageCredential);
            binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            // With both flags off the call is a single request and response that carries the user
            // name and password, with no prior security-context or credential negotiation
            // exchange.
            binding.Security.Message.EstablishSecurityContext = false;
            binding.Security.Message.NegotiateServiceCredential = false;
            var client = new WSTrustFeb2005ContractClient(binding, new EndpointAddress(stsUrl));
            client.ClientCredentials.UserName.UserName = username;
            client.ClientCredentials.UserName.Password = password;
            Message request = Message.CreateMessage(MessageVersion.Default, "http://schemas.xmlsoap.org/ws/2005/02/trust/RST/Issue", new RequestBodyWriter(new WSTrustFeb2005RequestSerializer(), rst));
            Message response = client.EndIssue(client.BeginIssue(request, null, null));
            client.Close();
            var doc = new XmlDocument();
            doc.Load(response.GetReaderAtBodyContents());
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
            // SelectSingleNode returns null when the reply has no such element, so a reply without
            // a token ends in a NullReferenceException here.
            string token = doc.SelectSingleNode("//wsse:BinarySecurityToken", ns).InnerText;

            var jar = new CookieContainer();
            var http = (HttpWebRequest)WebRequest.Create(site + "_forms/default.aspx?wa=wsignin1.0");
            http.Method = "POST";
            http.ContentType = "application/x-www-form-urlencoded";
            http.CookieContainer = jar;
            // The sign-in response is read as it arrives, and the cookies it sets go into jar,
            // which SignIn returns.
            http.AllowAutoRedirect = false;
            byte[] body = Encoding.UTF8.GetBytes(token);
            using (var s = http.GetRequestStream()) s.Write(body, 0, body.Length);
            // GetResponse throws a WebException on an error status. On success the body is
            // discarded, because only the cookies are needed.
            using (http.GetResponse()) { }
            return jar;
        }
    }
}
