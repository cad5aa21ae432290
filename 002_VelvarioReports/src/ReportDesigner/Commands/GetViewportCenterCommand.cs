/*
 * Asks the web view for its viewport centre and size and returns them as four integers.
 * SetArguments creates a call with a new Id and no arguments. Call sends it and, only when a
 * callback is given, adds a handler that reads the result as a JSON object, maps it onto
 * ViewportCenter and invokes the callback.
 */
using System;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using Newtonsoft.Json.Linq;

namespace Velvario.Reports.ReportDesigner.Commands
{
	public class GetViewportCenterCommand : AbstractCommand
	{
		public delegate void OnViewportCenterReceived(int x, int y, int width, int height);


		private GetViewportCenterCommand(CommandCall commandCall) : base(commandCall)
		{
		}

		public void Call(WebViewManager webViewManager, OnViewportCenterReceived onResultReceived = null)
		{
			if (webViewManager == null)
			{
				throw new ArgumentNullException(nameof(webViewManager));
			}

			// Without a callback the reply is never read.
			if (onResultReceived == null)
			{
				SendCommandCall(webViewManager, null);
			}
			else
			{
				SendCommandCall(webViewManager, commandCallResult =>
				{
					var viewportCenter = commandCallResult.GetResultAs<JObject>().ToObject<ViewportCenter>();
					onResultReceived?.Invoke(viewportCenter.X, viewportCenter.Y, viewportCenter.ViewportWidth, viewportCenter.ViewportHeight);
				});
			}
		}

		public static GetViewportCenterCommand SetArguments()
		{
			var commandCall = new CommandCall
			{
				Name = nameof(GetViewportCenterCommand),
				Id = Guid.NewGuid().ToString(),
				Args = new object[0],
			};

			return new GetViewportCenterCommand(commandCall);
		}


		/// <summary>
		/// Mapping target for the reply; its property names must match the keys in the returned
		/// JSON object for the values to be filled.
		/// </summary>
		private sealed class ViewportCenter
		{
			public int X { get; set; }

			public int Y { get; set; }

			public int ViewportWidth { get; set; }

			public int ViewportHeight { get; set; }
		}
	}
}
