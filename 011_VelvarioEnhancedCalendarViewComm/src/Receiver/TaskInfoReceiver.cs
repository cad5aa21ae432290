/*
 * Hands a TaskInfo message to the host as an integer task id. Register checks the manager and the
 * callback, then installs a handler that deserializes the CommandCall and parses its first
 * argument.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class TaskInfoReceiver
    {
        #region Delegates

        public delegate void TaskInfoDelegate(int taskId);

        #endregion

        #region Fields

        public const string CommandName = "TaskInfo";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            TaskInfoDelegate onTaskInfo)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onTaskInfo == null)
            {
                throw new ArgumentNullException(nameof(onTaskInfo));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    CommandCall commandCallIn = JsonConvert.DeserializeObject<CommandCall>(message);
                    // Only a string argument works here: "3" gives 3. A JSON number fails the
                    // string cast, and non-numeric text fails int.Parse, so in both cases the
                    // callback is not invoked.
                    int taskId = int.Parse((string)commandCallIn.Args[0]);
                    onTaskInfo.Invoke(taskId);
                }));
        }

        #endregion
    }
}
