/*
 * Requests an image export, which can be limited to the visible area. If the caller supplies a
 * delegate, the resulting string is handed to it.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using System;

namespace Velvario.Views.Timeline.Commands.Send
{
	public sealed class ExportToImageCommand : AbstractCommand
	{
		public delegate void OnResultReceivedDelegate(string base64ImageDataString);

		private ExportToImageCommand(CommandCall commandCall) : base(commandCall)
		{ }

		public static ExportToImageCommand SetArguments(bool onlyVisible = false)
		{
			CommandCall call = new CommandCall();
			call.Name = "ExportToImageCommand";
			call.Id = Guid.NewGuid().ToString();
			call.Args = new object[] { onlyVisible };
			return new ExportToImageCommand(call);
		}

		public void Call(WebViewManager webViewManager, OnResultReceivedDelegate onResultReceived = null)
		{
			if (webViewManager == null)
			{
				throw new ArgumentNullException(nameof(webViewManager));
			}

			// Without a callback the command is sent without waiting for a reply, and no result is
			// read.
			if (onResultReceived == null)
			{
				SendCommandCall(webViewManager);
				return;
			}

			SendCommandCall(webViewManager, commandCallResult =>
			{
				// The result is read as a string and passed straight to the delegate as its
				// base64ImageDataString argument.
				onResultReceived?.Invoke(commandCallResult.GetResultAs<string>());
			});
		}
	}
}
