/*
 * Turns a SelectEvent message into a call to the host callback with an integer event id. The
 * handler deserializes the message as a CommandCall and reads the id from its first argument.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class SelectEventReceiver
    {
        #region Delegates

        public delegate void SelectEventDelegate(int eventId);

        #endregion

        #region Fields

        public const string CommandName = "SelectEvent";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            SelectEventDelegate onSelectEvent)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onSelectEvent == null)
            {
                throw new ArgumentNullException(nameof(onSelectEvent));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    CommandCall commandCallIn = JsonConvert.DeserializeObject<CommandCall>(message);
                    // Convert.ToString accepts either JSON form of the id. The string "12" stays
                    // "12", and the number 12, deserialized as a long, becomes "12"; both then
                    // parse to 12. Non-numeric text still makes int.Parse throw.
                    int eventId = int.Parse(Convert.ToString(commandCallIn.Args[0]));
                    onSelectEvent.Invoke(eventId);
                }));
        }

        #endregion
    }
}
