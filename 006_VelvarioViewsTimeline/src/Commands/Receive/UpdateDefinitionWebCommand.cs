/*
 * Accepts a TimelineDefinition from the web view together with the last selected element's ID and
 * both scroll positions, and forwards all four values to a host delegate. The JSON body is
 * deserialized into a private parameter class whose names differ from the delegate's parameter
 * names. The handler below fixes the mapping between them.
 */
using System;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.WebViewCommunication.Communication;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json;

namespace Velvario.Views.Timeline.src.Commands.Receive
{
    public class UpdateDefinitionWebCommand
    {
        public delegate void UpdateDefinitionWebCommandDelegate(TimelineDefinition definition, int lastSelectedTaskUID,
            int hScroll, int vScroll);

        public const string CommandName = "UpdateDefinitionWebCommand";

        /// <summary>
        /// JSON contract: LastSelectedElementId feeds lastSelectedTaskUID, HorizontalScrollValue
        /// feeds hScroll and VerticalScrollValue feeds vScroll.
        /// </summary>
        private sealed class UpdateDefinitionWebCommandParameters
        {
            public TimelineDefinition Definition { get; set; }
            public int LastSelectedElementId { get; set; }
            public int HorizontalScrollValue { get; set; }
            public int VerticalScrollValue { get; set; }
        }

        public static void Register(WebViewManager webViewManager,
            UpdateDefinitionWebCommandDelegate updateDefinitionWebCommand)
        {
            if (webViewManager == null)
            {
                throw new ArgumentNullException(nameof(webViewManager));
            }

            if (updateDefinitionWebCommand == null)
            {
                throw new ArgumentNullException(CommandName);
            }

            webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
            {
                // Definition is read as a nested object with Json.NET's default settings. If its
                // key is absent it stays null, and the delegate receives null.
                var parameters =
                    JsonConvert.DeserializeObject<UpdateDefinitionWebCommandParameters>(message);

                updateDefinitionWebCommand(parameters.Definition, parameters.LastSelectedElementId,
                    parameters.HorizontalScrollValue, parameters.VerticalScrollValue);
            });
        }
    }
}
