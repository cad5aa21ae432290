/*
 * Builds a timeline refresh command that carries the timeline definition, data, regional settings,
 * both scroll offsets and an undo/redo flag, and sends it through a WebViewManager. The
 * constructor is private, so instances come only from SetArguments.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using System;
using Velvario.Views.Timeline.SharedModels.Models;

namespace Velvario.Views.Timeline.Commands
{
	public class RefreshTimelineCommand : AbstractCommand
	{
		private RefreshTimelineCommand(CommandCall commandCall) : base(commandCall)
		{ }

		public static RefreshTimelineCommand SetArguments(TimelineDefinition timelineDefinition, TimelineData timelineData, TimelineRegionalSettings regionalSettings, int horizontalScrollValue, int verticalScrollValue, bool skipUndoRedo)
		{
			CommandCall call = new CommandCall();
			call.Name = "RefreshTimelineCommand";
			// Each call gets a fresh GUID string as its Id, so two refreshes built back to back
			// stay distinct.
			call.Id = Guid.NewGuid().ToString();
			call.Args = new object[] { timelineDefinition, timelineData, regionalSettings, horizontalScrollValue, verticalScrollValue, skipUndoRedo };
			return new RefreshTimelineCommand(call);
		}

		public void Call(WebViewManager webViewManager)
		{
			if (webViewManager == null)
			{
				throw new ArgumentNullException(nameof(webViewManager));
			}

			SendCommandCall(webViewManager);
		}
	}
}
