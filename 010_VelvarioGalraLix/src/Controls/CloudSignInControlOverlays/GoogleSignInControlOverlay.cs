/*
 * Runs the authorization-code flow with PKCE. MakeAuthorizationRequest picks a free loopback port
 * and listens on it, opens the authorization page, answers the single redirect with a
 * return-to-app page and checks its state. GetAuthorizationResponseModel then sends the code and
 * verifier to the token endpoint. Random values, hashing and the HTML template come from
 * DropboxSignInControlOverlay helpers.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using PrinoZa.Utils.Authorization;
using Velvario.GalraLix.Properties;

namespace Velvario.GalraLix.Controls.CloudSignInControlOverlays
{
    /// <summary>
    /// Covers a dialog while the user signs in with Google in the browser. It opens Google's
    /// authorization page with a loopback redirect, waits for the code there and exchanges it for
    /// the tokens, as the Dropbox overlay does.
    /// </summary>
    public class GoogleSignInControlOverlay : UserControl
    {
        /// <summary>
        /// Both values are read from app settings per instance; a missing key gives null.
        /// </summary>
        private readonly string _clientId = ConfigurationManager.AppSettings["GoogleClientId"];
        private readonly string _clientSecret = ConfigurationManager.AppSettings["GoogleClientSecret"];

        private const string AUTHORIZATION_ENDPOINT = @"https://accounts.google.com/o/oauth2/v2/auth";
        private const string TOKEN_ENDPOINT = @"https://oauth2.googleapis.com/token";

        /// <summary>
        /// Kept in a field so Dispose can close a listener that is still waiting.
        /// </summary>
        private HttpListener _httpListener;
        private Panel panel1;
        private TalvaDor.HLabel lbMsg;
        private PictureBox pbLoading;

        public GoogleSignInControlOverlay()
        {
            InitializeComponent();
            lbMsg.Text = Global.app.Lang.ValueForKey("kSignInWithGoogle_PleaseSignInWebPageWeOpened");
        }

        /// <summary>
        /// The tokens of the signed-in account, or null when the user refused, the answer did not
        /// match the request, or the exchange failed.
        /// </summary>
        public async Task<AuthorizationTokensModel> GetAuthorizationResponseModel(string scope, Action afterResponseFromHttpListenerIsReceived = null)
        {
            var authorizationRequestResult = await MakeAuthorizationRequest(scope, afterResponseFromHttpListenerIsReceived);
            if (authorizationRequestResult == null)
            {
                return null;
            }

            // Form body for the code exchange. redirect_uri must equal the one sent in the
            // authorization request, which is why it travels in the response model along with the
            // verifier.
            return await CloudsAuthorization.PerformCodeExchange(
                $"code={authorizationRequestResult.Code}" +
                $"&redirect_uri={Uri.EscapeDataString(authorizationRequestResult.RedirectUri)}" +
                $"&client_id={_clientId}" +
                $"&code_verifier={authorizationRequestResult.CodeVerifier}" +
                $"&client_secret={_clientSecret}" +
                "&grant_type=authorization_code", TOKEN_ENDPOINT);
        }

        /// <summary>
        /// A loopback port the system has free at this moment.
        /// </summary>
        private static int GetUnusedPort()
        {
            // Port 0 lets the system pick one. The listener stops at once, so another program may
            // take the port before HttpListener binds it.
            TcpListener tcpListener = new TcpListener(IPAddress.Loopback, 0);
            try
            {
                tcpListener.Start();
                return ((IPEndPoint)tcpListener.LocalEndpoint).Port;
            }
            finally
            {
                tcpListener.Stop();
            }
        }

        private async Task<AuthorizationResponseModel> MakeAuthorizationRequest(string scope, Action afterResponseFromHttpListenerIsReceived)
        {
            // state must come back unchanged in the redirect. The verifier stays here; only its
            // SHA-256 hash, Base64url-encoded without padding, goes out as the challenge.
            var state = DropboxSignInControlOverlay.RandomDataBase64Url(32);
            var codeVerifier = DropboxSignInControlOverlay.RandomDataBase64Url(32);
            var codeChallenge = DropboxSignInControlOverlay.Base64UrlEncodeNoPadding(DropboxSignInControlOverlay.Sha256(codeVerifier));

            // HttpListener prefixes must end with a slash.
            var redirectUri = $"http://127.0.0.1:{GetUnusedPort()}/";

            _httpListener = new HttpListener();
            _httpListener.Prefixes.Add(redirectUri);
            _httpListener.Start();

            // Google returns an id token only for the openid scope.
            var authorizationRequest =
                $"{AUTHORIZATION_ENDPOINT}?response_type=code&scope={Uri.EscapeDataString("openid " + scope)}&redirect_uri={Uri.EscapeDataString(redirectUri)}&client_id={_clientId}&state={state}&code_challenge={codeChallenge}&code_challenge_method=S256";

            // Starting a process with the URL opens it in the default browser.
            System.Diagnostics.Process.Start(authorizationRequest);

            // Waits for the first request of any kind on the prefix.
            var context = await _httpListener.GetContextAsync();

            // Called after the redirect arrives and before the page is written back.
            afterResponseFromHttpListenerIsReceived?.Invoke();

            var response = context.Response;
            response.ContentEncoding = Encoding.UTF8;
            response.ContentType = "text/html; charset=utf-8";
            // The page template gets the localized message, which is itself formatted with
            // Global.ProductName.
            var responseString =
                string.Format(DropboxSignInControlOverlay.ReadHtmlFromProject("ReturnToApp.html"), string.Format(Global.app.Lang.ValueForKey("kSignInWithGoogle_ReturnToApplication"), Global.ProductName));
            var buffer = Encoding.UTF8.GetBytes(responseString);
            response.ContentLength64 = buffer.Length;
            var responseOutput = response.OutputStream;
            await responseOutput.WriteAsync(buffer, 0, buffer.Length);
            responseOutput.Close();
            // Only one request is served: the listener closes and the field is cleared, so Dispose
            // does not close it again.
            _httpListener?.Close();
            _httpListener = null;

            var code = context.Request.QueryString.Get("code");
            var incomingState = context.Request.QueryString.Get("state");
            // An error parameter, a missing code or a state mismatch all give null, which
            // GetAuthorizationResponseModel passes on.
            if (context.Request.QueryString.Get("error") != null || code == null || incomingState != state)
            {
                return null;
            }

            return new AuthorizationResponseModel
            {
                Code = code,
                CodeVerifier = codeVerifier,
                RedirectUri = redirectUri
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (_httpListener != null)
            {
                _httpListener.Close();
                _httpListener = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a white panel fills the overlay, with the message label above the
        /// loading animation.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lbMsg = new TalvaDor.HLabel();
            this.pbLoading = new PictureBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.lbMsg);
            this.panel1.Controls.Add(this.pbLoading);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // lbMsg
            // 
            this.lbMsg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbMsg.AutoEllipsis = true;
            this.lbMsg.BackColor = Color.White;
            this.lbMsg.FlatStyle = FlatStyle.Flat;
            this.lbMsg.Font = new Font("Verdana", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbMsg.ForeColor = Color.Black;
            this.lbMsg.Location = new Point(2, 24);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new Size(630, 99);
            this.lbMsg.TextAlign = ContentAlignment.MiddleCenter;
            this.lbMsg.UseMnemonic = false;
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pbLoading.Image = Resources.loading;
            this.pbLoading.Location = new Point(7, 126);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new Size(625, 64);
            this.pbLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbLoading.TabStop = false;
            // 
            // GoogleSignInControlOverlay
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Name = "GoogleSignInControlOverlay";
            this.Size = new Size(635, 258);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
