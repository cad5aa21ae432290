/*
 * Wraps an undo request as a named command call with no arguments and sends it through a
 * WebViewManager. SetArguments builds it and Call sends it.
 */
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;
using System;

namespace Velvario.Views.Timeline.Commands.Send
{
	public sealed class UndoCommand : AbstractCommand
	{
		private UndoCommand(CommandCall commandCall) : base(commandCall)
		{ }

		public static UndoCommand SetArguments()
		{
			CommandCall call = new CommandCall();
			call.Name = "UndoCommand";
			call.Id = Guid.NewGuid().ToString();
			call.Args = new object[] { };
			return new UndoCommand(call);
		}

		/// <summary>
		/// A null manager throws ArgumentNullException before anything is sent.
		/// </summary>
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
