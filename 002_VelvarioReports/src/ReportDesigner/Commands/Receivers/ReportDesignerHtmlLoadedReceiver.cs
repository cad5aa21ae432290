/*
 * Lets .NET react when the web view sends "ReportDesignerHtmlLoaded". Register checks both
 * arguments, then installs a handler under that name. The handler ignores the message body and
 * calls the supplied delegate each time the message arrives.
 */
using System;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands.Receivers
{
	internal class ReportDesignerHtmlLoadedReceiver
	{
		public const string CommandName = "ReportDesignerHtmlLoaded";

		public delegate void ReportDesignerHtmlLoadedReceivedDelegate();


		public static void Register(WebViewManager webViewManager, ReportDesignerHtmlLoadedReceivedDelegate reportDesignerHtmlLoadedReceived)
		{
			if (webViewManager == null)
			{
				throw new ArgumentNullException(nameof(webViewManager));
			}

			if (reportDesignerHtmlLoadedReceived == null)
			{
				throw new ArgumentNullException(nameof(reportDesignerHtmlLoadedReceived));
			}

			// Receive call from JS
			webViewManager.CommunicationManager.RegisterInteropMessageHandler(CommandName, message =>
			{
				reportDesignerHtmlLoadedReceived();
			});
		}
	}
}
