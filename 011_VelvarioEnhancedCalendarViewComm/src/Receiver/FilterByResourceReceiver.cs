/*
 * Turns an incoming FilterByResource message into a call to a host callback with an integer
 * resource id. Register checks its arguments and installs a handler that deserializes each message
 * as a CommandCall and parses the first argument.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class FilterByResourceReceiver
    {
        #region Delegates

        public delegate void FilterByResourceDelegate(int resourceId);

        #endregion

        #region Fields

        public const string CommandName = "FilterByResource";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            FilterByResourceDelegate onFilterByResource)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onFilterByResource == null)
            {
                throw new ArgumentNullException(nameof(onFilterByResource));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    CommandCall commandCallIn = JsonConvert.DeserializeObject<CommandCall>(message);
                    // The id must arrive as a JSON string: "7" gives 7. A JSON number deserializes
                    // to a non-string value, so the cast throws, and a non-numeric string makes
                    // int.Parse throw. Either way the callback does not run.
                    int resourceId = int.Parse((string)commandCallIn.Args[0]);
                    onFilterByResource.Invoke(resourceId);
                }));
        }

        #endregion
    }
}
