/*
 * Sends an updated visual element to the web view, with or without data, as a one-way command.
 * Three SetArguments overloads build the same named call with a new GUID Id: a table with its
 * TableDataSet, a chart with its ChartData, or a ReportVisualElement alone. Call sends whichever
 * was built without waiting for a reply.
 */
using System;
using Velvario.Reports.SharedModels.Models.ReportData;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;
using Velvario.WebViewCommunication.Commands;
using Velvario.WebViewCommunication.WebView;

namespace Velvario.Reports.ReportDesigner.Commands
{
	internal class UpdateVisualElementCommand : AbstractCommand
	{
		private UpdateVisualElementCommand(CommandCall commandCall) : base(commandCall)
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

		/// <summary>
		/// The table and chart overloads produce the same call name and two arguments, element
		/// first and data second. Only the element and data contents distinguish them.
		/// </summary>
		public static UpdateVisualElementCommand SetArguments(TableVisualElement definition, TableDataSet data)
		{
			var commandCall = new CommandCall
			{
				Name = nameof(UpdateVisualElementCommand),
				Id = Guid.NewGuid().ToString(),
				Args = new object[]
				{
					definition,
					data,
				},
			};

			return new UpdateVisualElementCommand(commandCall);
		}

		public static UpdateVisualElementCommand SetArguments(ChartVisualElement definition, ChartData data)
		{
			var commandCall = new CommandCall
			{
				Name = nameof(UpdateVisualElementCommand),
				Id = Guid.NewGuid().ToString(),
				Args = new object[]
				{
					definition,
					data,
				},
			};

			return new UpdateVisualElementCommand(commandCall);
		}

		/// <summary>
		/// Sends the element as the only argument, with no data attached.
		/// </summary>
		public static UpdateVisualElementCommand SetArguments(ReportVisualElement definition)
		{
			var commandCall = new CommandCall
			{
				Name = nameof(UpdateVisualElementCommand),
				Id = Guid.NewGuid().ToString(),
				Args = new object[]
				{
					definition
				},
			};

			return new UpdateVisualElementCommand(commandCall);
		}
	}
}
