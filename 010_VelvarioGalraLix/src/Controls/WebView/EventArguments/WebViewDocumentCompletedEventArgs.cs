using System;

namespace Velvario.GalraLix.Controls.WebView.EventArguments
{
    /// <summary>
    /// Event arguments raised when the web view has finished loading a document.
    /// </summary>
    public class WebViewDocumentCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// The address of the loaded document.
        /// </summary>
        public Uri Url { get; set; }

        /// <summary>
        /// The error text when loading failed.
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// Whether the document loaded successfully.
        /// </summary>
        public bool IsSuccess { get; set; } = true;
    }
}
