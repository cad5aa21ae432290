namespace Velvario.GalraLix.Controls.WebView.Edge
{
    public static class WebView2MessageTypes
    {
        /// <summary>
        /// Compared as a literal, so the page script must send exactly this text.
        /// </summary>
        public const string OnEscDown = "OnEscDown";

        /// <summary>
        /// Sent for a click on an element a click handler was registered for; Message holds the
        /// registration's "key".
        /// </summary>
        public const string OnClick = "OnClick";
    }
}
