/*
 * Asks the web view to begin placing a new text box and passes the resulting position and size
 * back to .NET. SetArguments creates a call with only a name and a new GUID Id. Call always
 * registers a result handler, which maps the reply onto TextBoxPositioningResult and passes left,
 * top, width and height to the callback.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json.Linq;

namespace Velvario.Reports.ReportDesigner.Commands
{
	public class StartInsertTextBoxCommand : AbstractCommand
	{
		public delegate void OnTextBoxPositioningReceivedDelegate(int left, int top, int width, int height);


		private StartInsertTextBoxCommand(CommandCall commandCall) : base(commandCall)
		{
		}

		public void Call(WebViewManager webViewManager, OnTextBoxPositioningReceivedDelegate onTextBoxPositioningReceived)
		{
			if (webViewManager == null)
			{
				throw new ArgumentNullException(nameof(webViewManager));
			}

			SendCommandCall(webViewManager, message =>
			{
				// The reply's Result is cast to JObject directly rather than through GetResultAs,
				// so it must arrive as a JSON object.
				var result = (message.Result as JObject).ToObject<TextBoxPositioningResult>();
				onTextBoxPositioningReceived.Invoke(result.Left, result.Top, result.Width, result.Height);
			});
		}

		public static StartInsertTextBoxCommand SetArguments()
		{
			var commandCall = new CommandCall
			{
				Name = nameof(StartInsertTextBoxCommand),
				Id = Guid.NewGuid().ToString()
			};
			return new StartInsertTextBoxCommand(commandCall);
		}


		public class TextBoxPositioningResult
		{
			public int Left { get; set; }

			public int Top { get; set; }

			public int Width { get; set; }

			public int Height { get; set; }
		}
	}
}
