/*
 * Listens for a message that carries a task unique ID, parses its JSON into
 * ShowTaskInfoDialogCommandParameters using the invariant culture, and calls the host delegate
 * with that ID.
 */
using System;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.Views.Timeline.src.Commands.Receive
{
    public class ShowTaskInfoDialogCommand
    {
        public delegate void ShowTaskInfoDialogCommandDelegate(int taskUID);

        public const string CommandName = "ShowTaskInfoDialogCommand";

        /// <summary>
        /// Public payload type with a single integer property. A message without TaskUniqueID
        /// yields 0, and that 0 is passed on to the delegate.
        /// </summary>
        public class ShowTaskInfoDialogCommandParameters
        {
            public int TaskUniqueID { get; set; }
        }

        public static void Register(WebViewManager webViewManager, ShowTaskInfoDialogCommandDelegate showTaskInfoDialogCommand)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            // Checking the delegate once here means the handler lambda does not have to test it on
            // every message.
            if (showTaskInfoDialogCommand == null)
            {
                throw new ArgumentNullException(CommandName);
            }


            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                var parameters =
                    JsonConvert.DeserializeObject<ShowTaskInfoDialogCommandParameters>(message,
                        new JsonSerializerSettings {Culture = System.Globalization.CultureInfo.InvariantCulture});

                showTaskInfoDialogCommand.Invoke(parameters.TaskUniqueID);
            });
        }
    }
}
