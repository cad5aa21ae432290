/*
 * Converts an InsertTask message into a call of the host callback with a start date taken from the
 * message's first argument. Register validates its inputs once, and the date is parsed again for
 * each message.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.EnhancedCalendarView.Commands.Receiver
{
    internal class InsertTaskReceiver
    {
        #region Delegates

        public delegate void InsertTaskDelegate(DateTime startDate);

        #endregion

        #region Fields

        public const string CommandName = "InsertTask";

        #endregion

        #region Methods

        public static void Register(
            WebViewManager webViewManager,
            InsertTaskDelegate onInsertTask)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onInsertTask == null)
            {
                throw new ArgumentNullException(nameof(onInsertTask));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                (message =>
                {
                    CommandCall commandCallIn = JsonConvert.DeserializeObject<CommandCall>(message);
                    DateTime startDate;
                    // Accepts the date in two forms. A string is parsed by DateTime.Parse using
                    // the current culture. If the value is already a DateTime, the string cast
                    // throws, the catch swallows it, and the value is unboxed instead. If a string
                    // fails to parse, the fallback cast also fails, and that exception leaves the
                    // handler.
                    try
                    {
                        startDate = DateTime.Parse((string)commandCallIn.Args[0]);
                    }
                    catch
                    {
                        startDate = (DateTime)commandCallIn.Args[0];
                    }

                    onInsertTask.Invoke(startDate);
                }));
        }

        #endregion
    }
}
