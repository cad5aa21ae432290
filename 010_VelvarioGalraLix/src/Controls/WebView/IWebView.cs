using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velvario.GalraLix.Controls.WebView.EventArguments;

namespace Velvario.GalraLix.Controls.WebView
{
    /// <summary>
    /// A page host the program talks to the same way whichever engine shows the page (Edge's
    /// WebView2 or the IE browser control).
    /// </summary>
    public interface IWebView
    {
        /// <summary>
        /// The control that shows the page.
        /// </summary>
        Control Control { get; }

        /// <summary>
        /// Whether the page may navigate away once the first document has loaded.
        /// </summary>
        bool AllowNavigation { get; set; }

        bool CanGoBack { get; }

        bool ScrollBarsEnabled { get; set; }

        /// <summary>
        /// Raised before each navigation; a handler may cancel it.
        /// </summary>
        event EventHandler<WebViewNavigationStartingEventArgs> NavigationStarting;

        event EventHandler<WebViewDocumentCompletedEventArgs> DocumentCompleted;

        event EventHandler CanGoBackChanged;

        /// <summary>
        /// Raised when Escape is pressed inside the page.
        /// </summary>
        event EventHandler EscPressed;

        /// <summary>
        /// Raised for each message the page posts to the program.
        /// </summary>
        event EventHandler<WebViewWindowMessageReceivedEventArgs> WindowMessageReceived;

        /// <summary>
        /// The value of the element with this id.
        /// </summary>
        Task<string> GetAttributeValue(string elementId);

        Task SetAttributeValue(string elementId, string value);

        void Navigate(string url);

        void NavigateToString(string htmlContent);

        void GoBack();

        /// <summary>
        /// Posts a message (JSON) to the page's window.
        /// </summary>
        void PostWindowMessage(string messageJson);

        Task<object> InvokeScript(string functionName, params object[] args);

        Task ExecuteJs(string jsCode);

        Task SetAttribute(string elementId, string attributeName, string attributeValue);

        /// <summary>
        /// Sets a cookie of the site at urlName for the pages shown from now on.
        /// </summary>
        void SetCookie(string urlName, string cookieName, string cookieData);

        Task<Dictionary<string, string>> GetCookies();

        /// <summary>
        /// Calls the handler each time the element with this id is clicked in the current page.
        /// </summary>
        void RegisterClickEventHandler(string elementId, WebViewClickEventHandler clickEventHandler);
    }
}
