/*
 * Listens for the "ForwardCopyShortcutCommand" message from the web view and forwards it to a .NET
 * callback. The callback receives the GUID read from the message's first argument, or null when no
 * GUID can be read.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
    internal class ForwardCopyShortcutCommandReceiver
    {
        public const string CommandName = "ForwardCopyShortcutCommand";

        public delegate void CopyVisualElementDelegate(Guid? visualElementGuid);


        public static void Register(WebViewManager webViewManager, CopyVisualElementDelegate onRedoShortcutForwarded)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (onRedoShortcutForwarded == null)
            {
                throw new ArgumentNullException(nameof(onRedoShortcutForwarded));
            }

            // Receive call from JS
            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                // The raw message is parsed as a CommandCall, and its first argument is expected
                // to be the element GUID in text form.
                var commandCall = JsonConvert.DeserializeObject<CommandCall>(message);
                Guid? visualElementGuid = null;
                // Any failure in the cast, the index or Guid.Parse is swallowed, and
                // visualElementGuid stays null. For example, an argument of "abc", a non-string
                // value or an empty argument list all make the callback receive null.
                try
                {
                    visualElementGuid = Guid.Parse(((object[])commandCall.Args)[0] as string);
                }
                catch (Exception)
                {
                }
                // The callback runs in every case, with or without a GUID.
                onRedoShortcutForwarded(visualElementGuid);
            });
        }
    }
}
