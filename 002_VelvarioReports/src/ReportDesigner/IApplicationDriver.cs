/*
 * Host operations the report designer relies on: access to the open project file, fields panel and
 * context menu control at given coordinates, customization dialogs, undo and redo, QAT saving,
 * update permission and report name prompting.
 */
using ValdeTra.Mpp;
using Velvario.Reports.SharedModels.Models.ReportDefinition.VisualElements;

namespace Velvario.Reports.ReportDesigner
{
	public interface IApplicationDriver
	{
		MPPFile GetProjectFile();

		bool IsVisibileFieldsPanel();
		void ShowFieldsPanel(ReportVisualElement elementDefinition);
		void ShowCustomizationDialog(ReportVisualElement customizationModel);
		void ShowContextMenuForElement(ReportVisualElement visualElement, float x, float y);
		void ShowContextMenu(float x, float y, float pageX, float pageY);
		void HideContextualMenu();

		void CloseFieldsPanel();

		void Undo();
		void Redo();
		void SaveQat();

		int GetFieldsPanelWidth();

		bool CanUpdateVisualReportContent();

		string PromptForReportName(string initialReportName);
	}
}
