// Stand-in for the sign-in helpers of the maker's cloud drive clients (PrinoZa.Utils.Authorization,
// PrinoZa.GraphClient.Utils). A drive's sign-in is the account's: a code exchange gives tokens
// only while an account session is open (InMemoryAccountService), and signing out leads to the
// account portal's sign-out page.
using System;
using System.Threading.Tasks;
using UPSClient_PCL;

namespace PrinoZa.Utils.Authorization
{
    public class AuthorizationResponseModel
    {
        public string Code { get; set; }

        public string CodeVerifier { get; set; }

        public string RedirectUri { get; set; }
    }

    public class AuthorizationTokensModel
    {
        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }

        public string IdToken { get; set; }

        public DateTime? ExpirationTime { get; set; }
    }

    public static class CloudsAuthorization
    {
        /// <summary>
        /// Tokens for the signed-in account, valid for an hour; null while no account is signed in.
        /// </summary>
        public static Task<AuthorizationTokensModel> PerformCodeExchange(string requestBody, string tokenEndpoint)
        {
            var email = InMemoryAccountService.SignedInEmail;
            if (email == null)
            {
                return Task.FromResult<AuthorizationTokensModel>(null);
            }
            return Task.FromResult(new AuthorizationTokensModel
            {
                AccessToken = Guid.NewGuid().ToString("N"),
                RefreshToken = Guid.NewGuid().ToString("N"),
                IdToken = email,
                ExpirationTime = DateTime.Now.AddHours(1)
            });
        }
    }
}

namespace PrinoZa.GraphClient.Utils
{
    public static class AuthenticationHelper
    {
        public static string GetLogoutURL(string redirectUri)
        {
            const string signOut = "https://www.portal.example/ups/Account/SignOut";
            return redirectUri == null ? signOut : signOut + "?returnUrl=" + Uri.EscapeDataString(redirectUri);
        }
    }
}
