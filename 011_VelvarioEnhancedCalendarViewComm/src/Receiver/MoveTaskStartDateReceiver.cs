/*
 * Passes a MoveTaskStartDate message to the host as a task id plus the new start date. Register
 * validates both arguments, then installs a handler that unpacks the CommandCall and calls the
 * delegate with its first two arguments.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class MoveTaskStartDateReceiver
    {
        #region Delegates

        public delegate void MoveTaskStartDateDelegate(int taskId, DateTime newStartDate);

        #endregion

        #region Fields

        public const string CommandName = "MoveTaskStartDate";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            MoveTaskStartDateDelegate onMoveTaskStartDate)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onMoveTaskStartDate == null)
            {
                throw new ArgumentNullException(nameof(onMoveTaskStartDate));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    CommandCall commandCallIn = JsonConvert.DeserializeObject<CommandCall>(message);
                    // The id is cast to string before parsing, so a JSON number here throws.
                    // Args[1] is unboxed directly, so it must have been deserialized as a
                    // DateTime, not left as text.
                    int taskId = int.Parse((string)commandCallIn.Args[0]);
                    DateTime newStartDate = (DateTime)commandCallIn.Args[1];
                    onMoveTaskStartDate.Invoke(taskId, newStartDate);
                }));
        }

        #endregion
    }
}
