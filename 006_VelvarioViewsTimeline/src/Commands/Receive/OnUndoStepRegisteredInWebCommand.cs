/*
 * Connects a named message from the web view to a callback supplied by the caller. Register checks
 * both arguments and then registers a handler under CommandName with the manager's communication
 * manager. Each JSON payload that reaches that handler is deserialized and its undo step id is
 * passed to the callback.
 */
using Newtonsoft.Json;

using System;
using System.Threading;

using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Views.Timeline.Commands.Receive
{
    public sealed class OnUndoStepRegisteredInWebCommand
    {
        public const string CommandName = "OnUndoStepRegisteredInWebCommand";

        private class OnUndoStepRegisteredInWebCommandParameters
        {
            public long UndoStepId { get; set; }
        }

        public delegate void OnUndoStepRegisteredInWebDelegate(long undoStepId);

        public static void Register(WebViewManager webViewManager, OnUndoStepRegisteredInWebDelegate onUndoStepRegisteredInWeb)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onUndoStepRegisteredInWeb == null)
            {
                throw new ArgumentNullException(nameof(OnUndoStepRegisteredInWebDelegate));
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(
                CommandName,
                json =>
                {
                    // If a payload omits UndoStepId, the id stays 0. A JSON literal null yields a
                    // null parameters object, so the next line throws.
                    var parameters = JsonConvert.DeserializeObject<OnUndoStepRegisteredInWebCommandParameters>(json);

                    onUndoStepRegisteredInWeb(parameters.UndoStepId);
                });
        }
    }
}
