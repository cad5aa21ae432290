/*
 * Sends an image visual element to the web view for insertion as a fire-and-forget command.
 * SetArguments wraps the element as the single argument under a new GUID Id, and Call sends it
 * through the WebViewManager without a result handler.
 */
using System;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
	public class InsertImageCommand : AbstractCommand
	{
		private InsertImageCommand(CommandCall commandCall) : base(commandCall)
		{
		}

		public void Call(WebViewManager webViewManager)
		{
			if (webViewManager == null)
			{
				throw new ArgumentNullException(nameof(webViewManager));
			}

			// Just fire the message and don't wait for result if you don't need the result in .Net
			SendCommandCall(webViewManager, null);
		}

		public static InsertImageCommand SetArguments(ImageVisualElement imageVisualElement)
		{
			var commandCall = new CommandCall
			{
				Name = nameof(InsertImageCommand),
				Id = Guid.NewGuid().ToString(),
				Args = new object[]
				{
					imageVisualElement,
				},
			};

			return new InsertImageCommand(commandCall);
		}
	}
}
