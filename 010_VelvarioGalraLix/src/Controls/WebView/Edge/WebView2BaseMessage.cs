using Newtonsoft.Json.Linq;

namespace Velvario.GalraLix.Controls.WebView.Edge
{
    /// <summary>
    /// Base message that is passed between this control and the content being displayed in the control.
    /// </summary>
    public class WebView2BaseMessage
    {
        /// <summary>
        /// Default empty constructor.
        /// </summary>
        public WebView2BaseMessage()
        {
            // Intentionally left blank due to this class being used for serialization and there's no actual need for a constructor.
        }

        /// <summary>
        /// The message type driven by the application.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The message data object passed between this application and the content.
        /// </summary>
        public JObject Message { get; set; }
    }
}
