/*
 * Wraps a redo request as a named command call with no arguments and sends it through a
 * WebViewManager. SetArguments builds it and Call sends it.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using System;

namespace Velvario.Views.Timeline.Commands.Send
{
	public sealed class RedoCommand : AbstractCommand
	{
		private RedoCommand(CommandCall commandCall) : base(commandCall)
		{ }

		public static RedoCommand SetArguments()
		{
			CommandCall call = new CommandCall();
			call.Name = "RedoCommand";
			call.Id = Guid.NewGuid().ToString();
			// Redo needs no parameters, so Args is an empty array rather than null.
			call.Args = new object[] { };
			return new RedoCommand(call);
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
