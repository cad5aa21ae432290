/*
 * Delivers a MoveTaskFinishDate message to the host as a task id and a new finish date. The
 * handler deserializes the message as a CommandCall, reads the id from the first argument and the
 * date from the second, then invokes the registered delegate.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class MoveTaskFinishDateReceiver
    {
        #region Delegates

        public delegate void MoveTaskFinishDateDelegate(int taskId, DateTime newFinishDate);

        #endregion

        #region Fields

        public const string CommandName = "MoveTaskFinishDate";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            MoveTaskFinishDateDelegate onMoveTaskFinishDate)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onMoveTaskFinishDate == null)
            {
                throw new ArgumentNullException(nameof(onMoveTaskFinishDate));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    CommandCall commandCallIn = JsonConvert.DeserializeObject<CommandCall>(message);
                    // Args[0] must be a numeric string, such as "15" giving 15. Args[1] must
                    // already be a DateTime after deserialization, which Json.NET by default
                    // produces for ISO date strings. Any other shape throws before the callback
                    // runs.
                    int taskId = int.Parse((string)commandCallIn.Args[0]);
                    DateTime newFinishDate = (DateTime)commandCallIn.Args[1];
                    onMoveTaskFinishDate.Invoke(taskId, newFinishDate);
                }));
        }

        #endregion
    }
}
