/*
 * Runs a Dropbox OAuth 2.0 authorization-code sign-in with PKCE from a desktop control. It picks a
 * free loopback port from a fixed list, starts an HttpListener on it as the redirect target, opens
 * the authorization URL in the default browser, and waits for the browser to be redirected back
 * with a code. The code, verifier and redirect URI are then passed to
 * CloudsAuthorization.PerformCodeExchange to obtain tokens. The listener lives in a field so that
 * disposing the control, or the delayed cleanup after the reply page is written, can close it.
 * GetAuthorizationResponseModel is the entry point; it returns null when no port is free, the
 * redirect reports an error, the code or state is missing, the state does not match, or the
 * exchange yields nothing.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using PrinoZa.Utils.Authorization;

namespace Velvario.GalraLix.Controls.CloudSignInControlOverlays
{
    public partial class DropboxSignInControlOverlay : System.Windows.Forms.UserControl, IDisposable
    {
        /// <summary>
        /// Candidate loopback ports, tried in this order by GetRegisteredUnusedPort.
        /// </summary>
        private static readonly int[] registeredPorts = { 50600, 50602, 50604, 50606, 50608, 50610, 60601, 60603, 60605, 60607, 60609, 64600, 64602, 64604, 64606, 64608, 64610 };
        /// <summary>
        /// AppSettings returns null when the key is absent, and that value would then go into the
        /// request strings unchanged.
        /// </summary>
        private readonly string _clientId = ConfigurationManager.AppSettings["DropboxClientId"];
        private readonly string _clientSecret = ConfigurationManager.AppSettings["DropboxClientSecret"];

        private const string AUTHORIZATION_ENDPOINT = @"https://www.dropbox.com/oauth2/authorize";
        private const string TOKEN_ENDPOINT = @"https://www.dropbox.com/oauth2/token";

        /// <summary>
        /// Set by MakeAuthorizationRequest, then closed and nulled by whichever of the delayed
        /// cleanup, the Disposed handler or Dispose runs first; the null checks make the later ones
        /// skip it.
        /// </summary>
        private HttpListener _httpListener;
        public DropboxSignInControlOverlay()
        {
            InitializeComponent();
            SetLang();
            // Closes the listener if the control goes away while still waiting for the redirect.
            Disposed += (sender, args) =>
            {
                if (_httpListener != null)
                {
                    _httpListener.Close();
                    _httpListener = null;
                }
            };
        }


        private void SetLang()
        {
            lbMsg.Text = Global.app.Lang.ValueForKey("kSignInWithDropbox_PleaseSignInWebPageWeOpened");
        }

        /// <summary>
        /// Probes each port by briefly binding a TcpListener on loopback and returns the first one
        /// that starts. The finally block stops the probe so HttpListener can bind the port next;
        /// the method returns null if every bind throws.
        /// </summary>
        private static int? GetRegisteredUnusedPort()
        {
            foreach (var port in registeredPorts)
            {
                TcpListener tcpListener = null;
                try
                {
                    tcpListener = new TcpListener(IPAddress.Loopback, port);
                    tcpListener.Start();
                    return port;
                }
                catch
                {
                    //it's ok
                }
                finally
                {
                    tcpListener?.Stop();
                }
            }

            return null;
        }

        /// <summary>
        /// Example: bytes 0xFB 0xFF give "+/8=" in standard Base64 and "-_8" after the
        /// replacements.
        /// </summary>
        internal static string Base64UrlEncodeNoPadding(byte[] buffer)
        {
            // Converts a byte array to a Base64 Url encoded string without padding.
            // https://tools.ietf.org/html/rfc4648#section-5

            var bufferString = Convert.ToBase64String(buffer)
                .Replace("+", "-")
                .Replace("/", "_")
                .Replace("=", "");
            return bufferString;
        }

        /// <summary>
        /// With length 32, 32 bytes become 44 Base64 characters ending in one '=', so the result
        /// has 43 URL-safe characters, the minimum verifier length PKCE allows.
        /// </summary>
        internal static string RandomDataBase64Url(uint length)
        {
            var rng = new RNGCryptoServiceProvider();
            var bytes = new byte[length];
            rng.GetBytes(bytes);
            return Base64UrlEncodeNoPadding(bytes);
        }

        /// <summary>
        /// ASCII encoding is enough here because its inputs come from RandomDataBase64Url and
        /// contain only URL-safe Base64 characters.
        /// </summary>
        public static byte[] Sha256(string input)
        {
            var inputBytes = Encoding.ASCII.GetBytes(input);
            var sha256 = new SHA256Managed();
            return sha256.ComputeHash(inputBytes);
        }

        /// <summary>
        /// The form body sent for the exchange reuses the exact redirect URI and verifier from the
        /// authorization step, because the token endpoint checks them against that request.
        /// </summary>
        public async Task<AuthorizationTokensModel> GetAuthorizationResponseModel(Action afterResponseFromHttpListenerIsReceived = null)
        {
            var authorizationRequestResult = await MakeAuthorizationRequest(afterResponseFromHttpListenerIsReceived);
            if (authorizationRequestResult != null)
            {
                var exchangingTokenResult = await CloudsAuthorization.PerformCodeExchange(
                    $"code={authorizationRequestResult.Code}" +
                    $"&redirect_uri={Uri.EscapeDataString(authorizationRequestResult.RedirectUri)}" +
                    $"&client_id={_clientId}" +
                    $"&code_verifier={authorizationRequestResult.CodeVerifier}" +
                    $"&client_secret={_clientSecret}" +
                    "&grant_type=authorization_code", TOKEN_ENDPOINT);

                if (exchangingTokenResult != null) return exchangingTokenResult;
            }

            return null;
        }

        private async Task<AuthorizationResponseModel> MakeAuthorizationRequest(Action afterResponseFromHttpListenerIsReceived = null)
        {
            // Only the SHA-256 challenge of the verifier goes into the browser URL; the verifier
            // itself is revealed later, in the token exchange. The state value ties the redirect
            // back to this request.
            var state = RandomDataBase64Url(32);
            var codeVerifier = RandomDataBase64Url(32);
            var codeChallenge = Base64UrlEncodeNoPadding(Sha256(codeVerifier));

            const string codeChallengeMethod = "S256";

            var registeredPort = GetRegisteredUnusedPort();
            // No free port means no redirect URI can be built, so sign-in ends here with null.
            if (!registeredPort.HasValue) return null;

            var redirectUri = $"http://localhost:{registeredPort}/";

            _httpListener = new HttpListener();
            _httpListener.Prefixes.Add(redirectUri);

            _httpListener.Start();

            // Creates the OAuth 2.0 authorization request.
            var authorizationRequest =
                $"{AUTHORIZATION_ENDPOINT}?response_type=code&redirect_uri={Uri.EscapeDataString(redirectUri)}&client_id={_clientId}&state={state}&code_challenge={codeChallenge}&code_challenge_method={codeChallengeMethod}&token_access_type=offline";

            // Opens request in the browser.
            System.Diagnostics.Process.Start(authorizationRequest);

            // Waits for the OAuth authorization response.
            var context = await _httpListener.GetContextAsync();

            // Runs as soon as the browser hits the listener, before the reply page is written or
            // the query is checked.
            afterResponseFromHttpListenerIsReceived?.Invoke();

            // Sends an HTTP response to the browser.
            var response = context.Response;
            response.ContentEncoding = Encoding.UTF8;
            response.ContentType = "text/html; charset=utf-8";
            // ReturnToApp.html acts as a format string whose {0} is filled with the localized
            // message, which itself has the product name formatted into it.
            var responseString =
                string.Format(ReadHtmlFromProject("ReturnToApp.html"), string.Format(Global.app.Lang.ValueForKey("kSignInWithGoogle_ReturnToApplication"), Global.ProductName));
            var buffer = Encoding.UTF8.GetBytes(responseString);
            response.ContentLength64 = buffer.Length;
            var responseOutput = response.OutputStream;
            // The write is not awaited, so validation below continues at once. The continuation
            // waits one second, then closes the output stream and the listener.
            responseOutput.WriteAsync(buffer, 0, buffer.Length).ContinueWith(async _ =>
            {
                await Task.Delay(1000);
                responseOutput.Close();
                if (_httpListener != null)
                {
                    _httpListener.Close();
                    _httpListener = null;
                }
            });

            // Checks for errors.
            if (context.Request.QueryString.Get("error") != null)
            {
                return null;
            }

            // A redirect that carries neither an error nor both code and state is treated as a
            // failed sign-in.
            if (context.Request.QueryString.Get("code") == null ||
                context.Request.QueryString.Get("state") == null)
            {
                return null;
            }

            // extracts the code
            var code = context.Request.QueryString.Get("code");
            var incomingState = context.Request.QueryString.Get("state");

            // Compares the receieved state to the expected value, to ensure that
            // this app made the request which resulted in authorization.
            if (incomingState != state)
            {
                return null;
            }

            // Carries the verifier and redirect URI along with the code, because the code exchange
            // needs all three.
            return new AuthorizationResponseModel
            {
                Code = code,
                CodeVerifier = codeVerifier,
                RedirectUri = redirectUri
            };
        }

        /// <summary>
        /// Loads the page from the embedded resources of the assembly that defines
        /// UPSClient_PCL.AccountClient; the resource name is that fixed namespace path followed by
        /// the file name.
        /// </summary>
        internal static string ReadHtmlFromProject(string file)
        {
            string result;
            using (Stream stream = typeof(UPSClient_PCL.AccountClient).GetTypeInfo().Assembly.GetManifestResourceStream($"UPSClient_PCL.src.LocalDialogs.SignInWithGoogle.{file}"))
            using (StreamReader reader = new StreamReader(stream))
            {
                result = reader.ReadToEnd();
            }

            return result;
        }

        /// <summary>
        /// Closes the listener after base disposal, as the Disposed handler does; the null check
        /// keeps the close from running twice.
        /// </summary>
        public void Dispose()
        {
            base.Dispose();
            if (_httpListener != null)
            {
                _httpListener.Close();
                _httpListener = null;
            }
        }
    }
}
