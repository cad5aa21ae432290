/*
 * Sets the user-visible text of the main form's controls from localization keys. It covers the
 * backstage pages, each ribbon tab with its groups and buttons, the Qat button tooltips, the
 * status and trial bars, and the UPS menu items. Every string comes either straight from
 * Lang.ValueForKey or through helper methods of this form, which take one key, a title key plus a
 * detail key, or a key plus a count. Several ribbon bars set their own inner texts through
 * SetLanguage, and this code only sets some of their captions. All controls must exist before it
 * runs, since each line dereferences a field, and each assignment replaces the previous text, so a
 * repeated run leaves the results of the latest lookups.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using Velvario.HReports;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System.Windows.Controls;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Security.Policy;
using System.Data.SqlTypes;
using System.Security.Claims;
using System.Media;
using Velvario.CollaborationService.Shared;
using Button = System.Windows.Controls.Button;
using MessageBox = System.Windows.Forms.MessageBox;
using DialogResult = System.Windows.Forms.DialogResult;
using TextBox = System.Windows.Forms.TextBox;
using Application = System.Windows.Forms.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using CheckBox = System.Windows.Forms.CheckBox;
using BaseItem =DevComponents.DotNetBar.BaseItem;

namespace Velvario.GalraLix
{
public partial class MainSolo  : DevComponents.DotNetBar.RibbonForm
	{
		#region Methods

		/// <summary>
		/// Runs top to bottom in one pass with no early exit. It walks the backstage pages first,
		/// then the ribbon tabs from Task through Help, then shared pieces such as the status bar,
		/// the sort and outline menus, the trial bar and the Qat tooltips. Within the backstage
		/// part, most entries pair a button, whose text comes from a single key, with a label built
		/// from that same title key and a second key for its descriptive line.
		/// </summary>
		private void SetRibbonLanguage()
		{
			// The application button caption goes through GetRibbonTabText, the helper used for
			// every ribbon tab caption below, not through the backstage helpers used for the page
			// buttons.
			applicationButton.Text = GetRibbonTabText("kFile");

			// The Home tab item and the heading label on its page share one key, so they always
			// show the same text. The Open, Print, Share, Account and Save As pages pair their tab
			// and heading the same way, while the Info page uses different keys for the two.
			superTabItemHome.Text = GetRibbonText("kFile_Home");
			labelXHomeTab.Text = GetRibbonText("kFile_Home");
			buttonXHomeNewProject.Text = GetBackstageText("kFileHome_NewBlank");
			buttonXHomeNewUsingGlobalSettings.Text = GetBackstageText("kNew_Blank_Project_Global_Settings");
			buttonXHomeNewFromTemplate.Text = GetBackstageText("kFileHome_NewFromTemplate");
			buttonXHomeProjects.Text = GetBackstageText("kFileHome_Projects");
			// Detail labels take two keys: the first matches the key of the button above, and the
			// second names the descriptive line. Each label is therefore built from its button's
			// title key and a line key.
			labelXHomeProjects.Text = GetBackstageDetailsText("kFileHome_Projects", "kFileHome_ProjectsLine");
			buttonXHomeTeam.Text = GetBackstageText("kFileHome_Team");
			labelXHomeTeam.Text = GetBackstageDetailsText("kFileHome_Team", "kFileHome_TeamLine");
			buttonXHomeDashBoard.Text = GetBackstageText("kFileHome_Dashboards");
			labelXHomeDashBoard.Text = GetBackstageDetailsText("kFileHome_Dashboards", "kFileHome_DashboardsLine");
			buttonXHomePortfolios.Text = GetBackstageText("kFileAccount_Portfolios");
			labelXHomePortfolios.Text = GetBackstageDetailsText("kFileAccount_Portfolios", "kFileAccount_Portfolios_Line");
			buttonXHomeEnterpriseReports.Text = GetBackstageText("kFile_EnterpriseReports");
			labelXHomeEnterpriseReports.Text = GetBackstageDetailsText("kFile_EnterpriseReports", "kFile_EnterpriseReports_Line");
			buttonXHomeAccount.Text = GetBackstageText("kFileHome_Account");
			labelXHomeAccount.Text = GetBackstageDetailsText("kFileHome_Account", "kFileHome_AccountLine");
            buttonXHomeMyTasks.Text = GetBackstageText("kFileHome_MyTasks");
            labelXHomeMyTasks.Text = GetBackstageDetailsText("kFileHome_MyTasks", "kFileHome_MyTasks");
            buttonXHomeTimeEntries.Text = GetBackstageText("kTimeEntries_Title");
            // The Time Entries entry reuses kTimeEntries_Title, the same key that the Team tab's
            // time entries bar and button use further down.
            labelXHomeTimeEntries.Text = GetBackstageDetailsText("kTimeEntries_Title", "kFileHome_TimeEntries"); 
            
            superTabItemInfo.Text = GetRibbonText("kInfo_Status");
			labelXInfoTab.Text = GetRibbonText("kFile_Info");
			buttonXInfoProjectInfo.Text = GetRibbonText("kProject_Information");
			labelXInfoProjectInfo.Text = GetBackstageDetailsText("kProject_Information", "kFileInfo_ProjectInformation_Line");
            // For Statistics, Activity Log and Status Report, the button itself is passed to
            // SetButtonTitleText together with the looked-up title. Whatever string that helper
            // returns becomes the button's Text, while the other Info buttons take the looked-up
            // text unchanged.
            buttonXInfoProjectStatistics.Text = SetButtonTitleText(buttonXInfoProjectStatistics, GetRibbonText("kFile_Statistics"));
			labelXInfoProjectStatistics.Text = GetBackstageDetailsText("kFile_Statistics", "kFileInfo_ProjectStatistics_Line");
            buttonXInfoProjectActivity.Text = SetButtonTitleText(buttonXInfoProjectActivity, GetRibbonText("kFileInfo_ProjectActivityLog"));
			labelXInfoProjectActivity.Text = GetBackstageDetailsText("kFileInfo_ProjectActivityLog", "kFileInfo_ProjectActivityLog_Line");
			buttonXInfoProjectOptions.Text = GetRibbonText("kFileInfo_ProjectOptions");
			labelXInfoProjectOptions.Text = GetBackstageDetailsText("kFileInfo_ProjectOptions", "kFileInfo_ProjectOptions_Line");
			labelXInfoTabProjectStatus.Text = GetRibbonText("kProject_Status");
			buttonXInfoProjectGoals.Text = GetRibbonText("kProject_Goals");
			// The Project Goals and Status Report labels are built through GetBackstageInfoText
			// rather than GetBackstageDetailsText. The goals label's title key also differs from
			// the key of its button.
			labelXInfoProjectGoals.Text = GetBackstageInfoText("kSet_Project_Goals", "kInfoTab_ProjectGoals_Label");
            buttonXInfoProjectStatusReport.Text = SetButtonTitleText(buttonXInfoProjectStatusReport, GetRibbonText("kProject_Status_Report"));
			labelXInfoProjectStatusReport.Text = GetBackstageInfoText("kProject_Status_Report", "kInfoTab_ProjectStatusReport_Label");
			// mnemonics is cleared at the end of each backstage group, so whatever the preceding
			// helper calls left in it is dropped and the next group starts from an empty
			// collection. The Home and Info groups share this one clear.
			mnemonics.Clear();

			superTabItemOpen.Text = GetRibbonText("kFile_Open");
			labelXOpenTab.Text = GetRibbonText("kFile_Open");
			labelXRecentTab.Text = GetRibbonText("kFile_Recent");
			// The Open page uses kFile_ProjectServerOrOnline twice: once for the button through
			// the backstage helper and once for the section label through the ribbon-text helper.
			// The Save page later reuses the same key for its online button.
			buttonXOpenProjectServerOrOnline.Text = GetBackstageText("kFile_ProjectServerOrOnline");
			labelXProjectServerOrOnline.Text = GetRibbonText("kFile_ProjectServerOrOnline");
			buttonXProjectOnline.Text = GetBackstageText("kFile_OpenProjectServerOnline");
			labelXProjectOnline.Text = GetBackstageDetailsText("kFile_OpenProjectServerOnline", "kFile_Account_ProjectServer_Line");
			buttonXProjectSettings.Text = GetBackstageText("kFile_ProjectServerOnlineSettings");
			labelXProjectSettings.Text = GetBackstageDetailsText("kFile_ProjectServerOnlineSettings", "kFile_ProjectServerOnlineSettings_Line");
			labelXSharepointServerOrOnline.Text = GetRibbonText("kFile_SharepointServerOrOnline");
			buttonXSharepointSettings.Text = GetBackstageText("kFile_SharepointSettings");
			labelXSharepointSettings.Text = GetBackstageDetailsText("kFile_SharepointSettings", "kFile_Account_Sharepoint_Line");
			buttonXSharepointOnline.Text = GetBackstageText("kFile_OpenSharepointOnline");
			labelXSharepointOnline.Text = GetBackstageDetailsText("kFile_OpenSharepointOnline", "kFile_OpenSharepointOnline_Line");
			buttonXOpenRecent.Text = GetBackstageText("kFile_Recent");
			buttonXOpenSampleMPP.Text = GetBackstageText("kSampleProject");
			buttonXOpenUnsaved.Text = GetBackstageText("kAutosave_Open");
			mnemonics.Clear();

			superTabItemPrint.Text = GetRibbonText("kFRMPrint");
			labelXPrintTab.Text = GetRibbonText("kFRMPrint");
			buttonXPageSetup.Text = GetBackstageText("kFRMPageSetup_PageSetup");
			labelXPageSetup.Text = GetBackstageDetailsText("kFRMPageSetup_PageSetup", "kFRMPageSetup_PageSetupLine");
			buttonXPrintPreview.Text = GetBackstageText("kFRMPageSetup_PrintPreview");
			labelXPrintPreview.Text = GetBackstageDetailsText("kFRMPageSetup_PrintPreview", "kFRMPageSetup_PrintPreviewLine");
			buttonXPrint.Text = GetBackstageText("kFRMPrint");
			labelXPrint.Text = GetBackstageDetailsText("kFRMPrint", "kFRMPrintLine");
			mnemonics.Clear();

			superTabItemShare.Text = GetRibbonText("kFile_Share");
			labelXShareTab.Text = GetRibbonText("kFile_Share");
			buttonXShareLink.Text = GetBackstageText("kFile_Share");
			labelXShareLink.Text = GetBackstageDetailsText("kFile_Share", "kFile_Share_Line");
			mnemonics.Clear();
            // The chat button's text is the looked-up value with two leading spaces put in front
            // of it by the interpolated string. Its key is the one the Help tab's chat button also
            // uses near the end of this method.
            chatErixButton.Text = $"  {Lang.ValueForKey("Help_Chat_With_Erix")}";

			superTabItemExport.Text = GetRibbonText("kExport");
			superTabItemImport.Text = GetRibbonText("kImportExport_Import");
			importTitleLabel.Text = GetRibbonText("kImportExport_Import");
			importFromExcelButton.Text = GetRibbonText("kImportExport_ImportExcelTitle");
			// Import labels go through GetImportDetailsText, using the title key of the button
			// above plus a description key. This is the same pairing as the backstage labels,
			// through a separate helper.
			importFromExcelLabel.Text = GetImportDetailsText("kImportExport_ImportExcelTitle", "kImportExport_ImportExcelDescription");
			importFromSmartSheetButton.Text = GetRibbonText("kImportExport_ImportSmartsheetTitle");
			importFromSmartSheetLabel.Text = GetImportDetailsText("kImportExport_ImportSmartsheetTitle", "kImportExport_ImportSmartsheetDescription");
		
			importFromXmlButton.Text = GetRibbonText("kImportExport_ImportXMLTitle");
			importFromXmlLabel.Text = GetImportDetailsText("kImportExport_ImportXMLTitle", "kImportExport_ImportXMLDescription");
			importFromXMindButton.Text = GetRibbonText("kImportExport_ImportXMindTitle");
			importFromXMindLabel.Text = GetImportDetailsText("kImportExport_ImportXMindTitle", "kImportExport_ImportXMindDescription");
			importFromMindManagerButton.Text = GetRibbonText("kImportExport_ImportMindManagerTitle");
			importFromMindManagerLabel.Text = GetImportDetailsText("kImportExport_ImportMindManagerTitle", "kImportExport_ImportMindManagerDescription");
			exportTitleLabel.Text = GetRibbonText("kExport");
			buttonXExportExcel.Text = GetBackstageText("kFile_ExportToExcel");
			labelXExportExcel.Text = GetBackstageDetailsText("kFile_ExportToExcel", "kFile_Export_Excel_Line");
			buttonXExportXML.Text = GetBackstageText("kFile_ExportToXML");
			labelXExportXML.Text = GetBackstageDetailsText("kFile_ExportToXML", "kFile_Export_XML_Line");
			buttonXExportImage.Text = GetBackstageText("kFile_ExportToImage");
			labelXExportImage.Text = GetBackstageDetailsText("kFile_ExportToImage", "kFile_Export_Image_Line");
			buttonXExportPDF.Text = GetBackstageText("kFile_ExportToPDF");
			labelXExportPDF.Text = GetBackstageDetailsText("kFile_ExportToPDF", "kFile_Export_PDF_Line");
			buttonXExportPowerPoint.Text = GetBackstageText("kFile_ExportToPowerPoint");
			labelXExportPowerPoint.Text = GetBackstageDetailsText("kFile_ExportToPowerPoint", "kFile_Export_PowerPoint_Line");
			buttonXExportMPP.Text = GetBackstageText("kFile_ExportToMPP");
			labelXExportMPP.Text = GetBackstageDetailsText("kFile_ExportToMPP", "kFile_Export_MPP_Line");
			buttonXExportDashboard.Text = GetBackstageText("kFile_ExportDashboard");
			labelXExportDashboard.Text = GetBackstageDetailsText("kFile_ExportDashboard", "kFile_Export_Dashboard_Line");
			mnemonics.Clear();


			// The Close page only has its tab text set, since it has no button or label pair of
			// its own here.
			superTabItemClose.Text = GetRibbonText("kFile_Close");

			superTabItemAccount.Text = GetRibbonText("kFile_Connect");
            labelXAccountTab.Text = GetRibbonText("kFile_Connect");
			superTabItemBilling.Text = GetRibbonText("kFile_Billing");
			mnemonics.Clear();

			superTabItemOptions.Text = GetRibbonText("kTools_OptionsTitle");
			superTabItemNew.Text = GetRibbonText("kFile_New");
			mnemonics.Clear();

			superTabItemSave.Text = GetRibbonText("kFile_Save");
			buttonXSaveProjectOnline.Text = GetBackstageText("kFile_ProjectServerOrOnline");
			mnemonics.Clear();
			superTabItemSaveAs.Text = GetRibbonText("kFile_SaveAs");
			labelXSaveAsTab.Text = GetRibbonText("kFile_SaveAs");
			otherLocationsButton.Text = GetRibbonText("kSaveAs_OtherLocations");
			otherLocationsTextButton.Text = GetRibbonText("kSaveAs_OtherLocationsWindows");
			mnemonics.Clear();
			
			// Ribbon tab captions all go through GetRibbonTabText, while ribbon bar captions
			// mostly come straight from Lang.ValueForKey.
			ribbonTabItemTask.Text = GetRibbonTabText("kFRMRep_Task");
			// GetRibbonItemText receives 0 as its second argument for nearly every button, and
			// only the Zoom and Set Baseline buttons pass their sub-item count. Undo and Redo are
			// set here and again on the ribbon copies below from the same keys, so both pairs show
			// identical text.
			buttonItemUndo.Text = GetRibbonItemText("kEdit_Undo", 0);
			buttonItemRedo.Text = GetRibbonItemText("kEdit_Redo", 0);
			ribbonBarTaskClipboard.Text = Lang.ValueForKey("kTabCategory_Clipboard");
			ribbonBarTaskFont.Text = Lang.ValueForKey("kFont");
			ribbonBarTaskInsert.Text = Lang.ValueForKey("kInsert");
			ribbonBarTaskProperties.Text = Lang.ValueForKey("kFRMProperties");
			ribbonBarTaskEditing.Text = Lang.ValueForKey("kTabCategory_Editing");
			buttonItemFind.Text = Lang.ValueForKey("kFRMFindTask_Find");
			buttonItemFill.Text = Lang.ValueForKey("kFill");
			buttonItemFillDown.Text = Lang.ValueForKey("kFill_Down");
			buttonItemFillUp.Text = Lang.ValueForKey("kFill_Up");
			buttonItemFindFromGallery.Text = Lang.ValueForKey("kFRMFindTask_Find");
			buttonItemReplace.Text = Lang.ValueForKey("kReplace");
			buttonItemRedoRibbon.Text = GetRibbonItemText("kEdit_Redo", 0);
			buttonItemUndoRibbon.Text = GetRibbonItemText("kEdit_Undo", 0);
			// These ribbon bars set their own inner texts through SetLanguage, which is why their
			// buttons do not appear in this method.
			ribbonBarTaskMarkOnTrack.SetLanguage();
			ribbonBarTaskGanttChart.SetLanguage();
			ribbonBarTaskInsert.SetLanguage();
			ribbonBarTaskClipboard.SetLanguage();
			ribbonBarTaskProperties.SetLanguage();
			ribbonBarProjectMoreGroup.SetLanguage();
			ribbonBarTaskScheduleGroup.SetLanguage();
			ribbonBarProjectDataGroup.SetLanguage();
			ribbonBarTaskSelectionGroup.SetLanguage();

			ribbonTabItemTeam.Text = GetRibbonTabText("kTeam");
			// The Team bars call SetLanguage before their captions are assigned a few lines down.
			// As a result, those captions are the values left in place even if SetLanguage also
			// writes Text, and the Reports bars below follow the same order.
			ribbonBarTeamTeam.SetLanguage();
			ribbonBarTeamMembers.SetLanguage();
			ribbonBarTeamResources.SetLanguage();
			ribbonBarTeamLeveling.SetLanguage();
			ribbonBarTeamTeam.Text = Lang.ValueForKey("kTeam");
			ribbonBarTeamResources.Text = Lang.ValueForKey("kTabCategory_Editing");
			ribbonBarTeamLeveling.Text = Lang.ValueForKey("kFRMProperties");
			ribbonBarTimeEntries.Text = Lang.ValueForKey("kTimeEntries_Title");
            buttonTimeEntriesRibbonBar.Text = GetRibbonItemText("kTimeEntries_Title", 0);

            ribbonBarReportsNewVisualReport.SetLanguage();
			ribbonBarReportsView.SetLanguage();
			ribbonTabItemReports.Text = GetRibbonTabText("kView_Reports");
			ribbonBarReportStatus.SetLanguage();
			ribbonBarReportsProject.SetLanguage();
			ribbonBarReportsView.Text = Lang.ValueForKey("kTabCategory_ViewReports");
			ribbonBarReportsProject.Text = Lang.ValueForKey("kProject");

			ribbonTabItemDesign.Text = GetRibbonTabText("kDesign");
			buttonItemDesignInsertImage.Text = GetRibbonItemText("kDesign_Insert_Image", 0);
			buttonItemDesignInsertChart.Text = GetRibbonItemText("kDesign_Insert_Chart", 0);
			buttonItemDesignInsertTable.Text = GetRibbonItemText("kDesign_Insert_Table", 0);
			buttonItemDesignInsertTextBox.Text = GetRibbonItemText("kDesign_Insert_TextBox", 0);
			buttonItemDesignRenameReport.Text = GetRibbonItemText("kDesign_Rename_Report", 0);
			buttonItemDesignPageBreaks.Text = GetRibbonItemText("kDesign_Page_Breaks", 0);
			buttonItemDesignPageSetup.Text = GetRibbonItemText("kDesign_Page_Setup", 0);
			buttonItemDesignReportsOrganiser.Text = GetRibbonItemText("kDesign_Reports_Organizer", 0);

			ribbonTabItemProject.Text = GetRibbonTabText("kProject");
			buttonItemSubproject.Text = GetRibbonItemText("kProject_Subproject", 0);
			// Zoom passes buttonItemZoom.SubItems.Count where other items pass 0. For example, a
			// zoom button holding three sub-items makes the call GetRibbonItemText("kFRMZoom", 3),
			// while the gallery copy on the next line shares the key but passes 0.
			buttonItemZoom.Text = GetRibbonItemText("kFRMZoom", buttonItemZoom.SubItems.Count);
			buttonItemZoomFromGallery.Text = GetRibbonItemText("kFRMZoom", 0);
			buttonItemZoomIn.Text = GetRibbonItemText("kToolbar_ZoomIn", 0);
			buttonItemZoomOut.Text = GetRibbonItemText("kToolbar_ZoomOut", 0);
			// Set Baseline follows the Zoom pattern: the drop-down button passes its current
			// sub-item count, and its gallery copy passes 0.
			buttonItemBaselineSet.Text = GetRibbonItemText("kProject_BaselineSet", buttonItemBaselineSet.SubItems.Count);
			buttonItemBaselineSetFromGallery.Text = GetRibbonItemText("kProject_BaselineSet", 0);
			buttonItemBaselineClear.Text = GetRibbonItemText("kProject_BaselineClear", 0);
			buttonItemMoveProject.Text = GetRibbonItemText("kProject_MoveProject", 0);
			ribbonBarProjectInsert.Text = Lang.ValueForKey("kInsert");
			ribbonBarProjectZoom.Text = Lang.ValueForKey("kFRMZoom");
			ribbonBarProjectInfo.Text = Lang.ValueForKey("kInfo_Status");
			ribbonBarProjectRestrict.Text = Lang.ValueForKey("kProtectEditing_ProtectPlan");
            // The Protect Plan caption is built by Global.app.CreateButtonTitle from the key and
            // fixed layout arguments, not by this form's helpers. Protect Editing and Allow Edit
            // Fields just below take plain looked-up text.
            buttonItemProtectPlan.Text = Global.app.CreateButtonTitle("kProtectEditing_ProtectPlan",28, 90, "center", 0);
            buttonItemProtectEditing.Text = Lang.ValueForKey("kProtectEditing_ProtectEditing");
			buttonItemAllowEditFields.Text = Lang.ValueForKey("kProtectEditing_AllowEdit");
			ribbonBarProjectUpdateProject.Text = Lang.ValueForKey("kUpdateProject_Title");
			buttonItemUpdateProject.Text = GetRibbonItemText("kUpdateProject_Title", 0);
			ribbonBarProjectInformation.SetLanguage();

			ribbonTabItemView.Text = GetRibbonTabText("kView");			
			ribbonBarTaskViews.SetLanguage();
			ribbonViewAgileGroup.SetLanguage();
			buttonItemTeamPlanner.Text = GetRibbonItemText("kView_Team_Planner", 0);
			buttonItemResourceSheet.Text = GetRibbonItemText("kView_Resource_Sheet", 0);
			buttonrViewsResourceGraph.Text = GetRibbonItemText("kView_Resource_Graph", 0);
			buttonViewsResourceForm.Text = GetRibbonItemText("kView_Resource_Form", 0);
			ribbonBarView.Text = Lang.ValueForKey("kView");
			ribbonBarTaskViews.Text = Lang.ValueForKey("kView_TaskViews");
			ribbonBarResourceViews.Text = Lang.ValueForKey("kView_ResourceViews");
			buttonItemMoreViews.Text = GetRibbonItemText("kView_MoreViews", 0);
			
			// The Share tab's export menu reuses the keys of the backstage Export page, so the
			// ribbon and backstage entries for each format read alike. Calendar is the only export
			// format that appears solely on the ribbon.
			ribbonTabItemShare.Text = GetRibbonTabText("kShare");
			buttonItemExport.Text = GetRibbonItemText("kFile_Export", 0);
			buttonItemExportPDF.Text = GetRibbonItemText("kFile_ExportToPDF", 0);
			buttonItemExportCalendar.Text = GetRibbonItemText("kFile_ExportToCalendar", 0);
			buttonItemExportExcel.Text = GetRibbonItemText("kFile_ExportToExcel", 0);
			buttonItemExportMPP.Text = GetRibbonItemText("kFile_ExportToMPP", 0);
			buttonItemExportPowerPoint.Text = GetRibbonItemText("kFile_ExportToPowerPoint", 0);
			buttonItemExportImage.Text = GetRibbonItemText("kFile_ExportToImage", 0);
			buttonItemExportXML.Text = GetRibbonItemText("kFile_ExportToXML", 0);
			buttonItemExportDashboard.Text = GetRibbonItemText("kFile_ExportDashboard", 0);
			buttonItemEmail.Text = GetRibbonItemText("kFile_Share_Email_Attachment", 0);
			buttonItemEmailLink.Text = GetRibbonItemText("kFile_EmailLink", 0);
			buttonItemShareLink.Text = GetRibbonItemText("kFile_Share", 0);
			buttonItemTaskUpdate.Text = GetRibbonItemText("Bravaren_RealTimeCollaboration", 0);
			ribbonBarShareShare.Text = Lang.ValueForKey("kShare");
			ribbonBarDesignInsert.Text = GetRibbonTabText("kDesign");

			ribbonTabItemScrum.Text = GetRibbonTabText("kAgileScrum");
			buttonItemPlanning.Text = GetRibbonItemText("kAgilePlanning", 0);
			buttonItemSprintPlanningBoard.Text = GetRibbonItemText("kView_Sprint_Planning_Board", 0);
			buttonItemSprintPlanningSheet.Text = GetRibbonItemText("kView_Sprint_Planning_Sheet", 0);
			buttonItemSprint.Text = GetRibbonItemText("TASK_SPRINT", 0);
			buttonItemCurrentSprintBoard.Text = GetRibbonItemText("kView_Current_Sprint_Board", 0);
			buttonItemCurrentSprintSheet.Text = GetRibbonItemText("kView_Current_Sprint_Sheet", 0);
			// The Scrum and Kanban tabs both use kAll and TASK_AGILE for their matching buttons,
			// so those captions are identical on the two tabs.
			buttonItemScrumAll.Text = GetRibbonItemText("kAll", 0);
			buttonItemManage.Text = GetRibbonItemText("kAgileManage", 0);
			buttonItemScrumAgile.Text = GetRibbonItemText("TASK_AGILE", 0);			
			ribbonBarScrum.Text = Lang.ValueForKey("kAgileScrum");

			ribbonTabItemKanban.Text = GetRibbonTabText("kAgileKanban");
			buttonItemBacklog.Text = GetRibbonItemText("kAgileBacklog", 0);
			buttonItemBacklogBoard.Text = GetRibbonItemText("kView_Backlog_Board", 0);
			buttonItemBacklogSheet.Text = GetRibbonItemText("kView_Backlog_Sheet", 0);
			buttonItemKanbanAll.Text = GetRibbonItemText("kAll", 0);
			buttonItemKanbanAgile.Text = GetRibbonItemText("TASK_AGILE", 0);
			ribbonBarKanban.Text = Lang.ValueForKey("kAgileKanban");

			ribbonTabItemFormat.Text = GetRibbonTabText("kFormat");
			ribbonTabItemTimelineFormat.Text = GetRibbonTabText("kTimeline_Tab");
			ribbonBarFormat.SetLanguage();
			ribbonBarFormatColumns.SetLanguage();
			ribbonBarFormatMore.SetLanguage();
			buttonItemFont.Text = GetRibbonItemText("kFont", 0);
			buttonItemCopyFullSize.Text = GetRibbonItemText("kTimeline_FullSize", 0);
			buttonItemLanguage.Text = GetRibbonItemText("kFRMSelectLanguage", 0);
			// The two style headings wrap the looked-up text in a <b></b> markup pair, and no
			// other caption in this method is built that way.
			PresentationStyles.Text = string.Format("<b>{0}</b>", Lang.ValueForKey("kPresentationStyles"));
			SchedulingStyles.Text = string.Format("<b>{0}</b>", Lang.ValueForKey("kSchedulingStyles"));
			ribbonBarFormatGanttChartStyle.Text = string.Format(Lang.ValueForKey("kFormat_GanttChartStyle"), Lang.ValueForKey("kView_Gantt_Chart"));;
			showOutlineNumberCheckbox.Text = Lang.ValueForKey("Format_Outline_Number");
			// The project summary checkbox text is measured in the Microsoft Sans Serif 8.25 pt
			// font created here, and TextRenderer.MeasureText reports its width in pixels.
			Font fontTest = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			int len = TextRenderer.MeasureText(Lang.ValueForKey("Format_Project_Summary_Task"), fontTest).Width;
			int maxWidth = 250;
			// Text narrower than 250 pixels is used as is, and anything of 250 or more goes to
			// SetButtonTitleWordsDistribution with the same width limit and font. For example, a
			// measured width of 180 keeps the text unchanged, while a width of 250 or 310 sends it
			// to the helper.
			showProjectSummaryCheckbox.Text = len < maxWidth ? Lang.ValueForKey("Format_Project_Summary_Task"): SetButtonTitleWordsDistribution((Lang.ValueForKey("Format_Project_Summary_Task")), maxWidth, fontTest);
			ribbonBarFormatColumns.Text = Lang.ValueForKey("kTabCategory_Columns");
			ribbonBarFormat.Text = Lang.ValueForKey("kFormat");
			ribbonBarFormatMore.Text = Lang.ValueForKey("kTabCategory_More");
			ribbonBarFormatGanttChartStyle.Text = Lang.ValueForKey("kTabCategory_GanttChartStyle");
			ribbonBarTimelineDate.SetLanguage();
			ribbonBarTimelineFormatTask.SetLanguage();
			ribbonBarTimelineDisplay.SetLanguage();
			buttonItemTimeLineFormatCopy.Text = GetRibbonItemText("kTimeline_CopyTimeline", 0);
			buttonItemCopyVisible.Text = GetRibbonItemText("kTimeline_Copy_Visible", 0);
			buttonItemCopyTimelineFullSize.Text = GetRibbonItemText("kTimeline_FullSize", 0);
			buttonItemTimeLineFormatTextStyle.Text = GetRibbonItemText("kTextStyles", 0);
			labelTimelineFormat.Text = Lang.ValueForKey("kTimeline_Ribbon_Text_Lines");
			buttonItemTimeLineFormatShare.Text = GetRibbonItemText("kShare", 0);

			ribbonTabItemWindow.Text = GetRibbonTabText("kWindow");
			buttonItemSplit.Text = GetRibbonItemText("kWindow_Split", 0);
			buttonItemRemoveSplit.Text = GetRibbonItemText("kWindow_RemoveSplit", 0);
			buttonItemFullScreen.Text = GetRibbonItemText("kWindow_FullScreen", 0);
			buttonItemViewBar.Text = GetRibbonItemText("kView_ViewBar", 0);
			ribbonBarWindow.Text = Lang.ValueForKey("kWindow");

			ribbonTabItemHelp.Text = GetRibbonTabText("kHelp");
            buttonItemHelp.Text = GetRibbonItemText("kDashboard_Online", 0);
			ribbonBarHelp.Text = Lang.ValueForKey("kHelp");
			// Global.InStore picks the register button's key: the subscriptions text when true,
			// the register text otherwise. No other control in this method depends on that flag.
			if (Global.InStore)
            {
				buttonItemRegister.Text = GetRibbonItemText("kSubscription_MAC_Subscriptions", 0);
			}
			else
			{
				buttonItemRegister.Text = GetRibbonItemText("kHelp_Register", 0);
			}
			buttonItemAbout.Text = GetRibbonItemText("kHelp_About", 0);
			buttonItemTraining.Text = GetRibbonItemText("Help_Training", 0);
			buttonItemErix.Text = GetRibbonItemText("Help_Chat_With_Erix", 0);

			// Every run resets the status label to the ready text, replacing whatever status it
			// was showing at the time.
			labelStatus.Text = GetRibbonText("kStatus_Ready");
			// The full-screen exit button and exitQatButton share one key, so both always show the
			// same text.
			buttonItemFullScreenExit.Text = GetRibbonText("kWindow_FullScreen_Exit");
			exitQatButton.Text = GetRibbonText("kWindow_FullScreen_Exit");

			//sort
			buttonItemSortTaskBy.Text = GetRibbonItemText("kFRMSort_SortBy", 0);		
			// The task and resource sort menus reuse the same Sort By, By ID and By Cost keys, so
			// matching entries in the two menus always read alike.
			buttonItemSortTaskFinish.Text = GetRibbonItemText("kFRMSort_ByFinish", 0);
			buttonItemSortTaskStart.Text = GetRibbonItemText("kFRMSort_ByStart", 0);
			buttonItemSortTaskPriority.Text = GetRibbonItemText("kFRMSort_ByPriority", 0);
			buttonItemSortTaskID.Text = GetRibbonItemText("kFRMSort_ByID", 0);
			buttonItemSortTaskCost.Text = GetRibbonItemText("kFRMSort_ByCost", 0);
			buttonItemSortResourceBy.Text = GetRibbonItemText("kFRMSort_SortBy", 0);
			buttonItemSortResourceName.Text = GetRibbonItemText("kFRMSort_ByName", 0);
			buttonItemSortResourceID.Text = GetRibbonItemText("kFRMSort_ByID", 0);
			buttonItemSortResourceCost.Text = GetRibbonItemText("kFRMSort_ByCost", 0);

			//outline buttons
			buttonItemOutlineCollapse.Text = GetRibbonItemText("kProject_Outline_HideSubtasks", 0);
			buttonItemOutlineExpand.Text = GetRibbonItemText("kProject_Outline_ShowSubtasks", 0);
			buttonItemOutlineExpandAll.Text = GetRibbonItemText("kProject_ShowAll", 0);
			buttonItemOutlineHide.Text = GetRibbonItemText("kProject_Outline_HideOutline", 0);
			buttonItemOutlineShow.Text = GetRibbonItemText("kProject_Outline_ShowOutline", 0);

			// Each outline level button fetches the same template and replaces every %1 with its
			// own level number, from 1 through 9. A template such as "Show Level %1" gives "Show
			// Level 4" on the fourth button, and if the looked-up text has no %1, Replace leaves
			// it unchanged and all nine buttons show the same text.
			buttonItemOutlineLevel1.Text = GetRibbonItemText("kProject_ShowOutlineLevel", 0).Replace("%1", "1");
			buttonItemOutlineLevel2.Text = GetRibbonItemText("kProject_ShowOutlineLevel", 0).Replace("%1", "2");
			buttonItemOutlineLevel3.Text = GetRibbonItemText("kProject_ShowOutlineLevel", 0).Replace("%1", "3");
			buttonItemOutlineLevel4.Text = GetRibbonItemText("kProject_ShowOutlineLevel", 0).Replace("%1", "4");
			buttonItemOutlineLevel5.Text = GetRibbonItemText("kProject_ShowOutlineLevel", 0).Replace("%1", "5");
			buttonItemOutlineLevel6.Text = GetRibbonItemText("kProject_ShowOutlineLevel", 0).Replace("%1", "6");
			buttonItemOutlineLevel7.Text = GetRibbonItemText("kProject_ShowOutlineLevel", 0).Replace("%1", "7");
			buttonItemOutlineLevel8.Text = GetRibbonItemText("kProject_ShowOutlineLevel", 0).Replace("%1", "8");
			buttonItemOutlineLevel9.Text = GetRibbonItemText("kProject_ShowOutlineLevel", 0).Replace("%1", "9");

			// The trial bar receives three texts: its main caption through GetRibbonText, plus its
			// buy and already-purchased texts straight from the lookup.
			trialBar.Text = GetRibbonText("kTrial_Info");
			trialBar.OptionsText = Lang.ValueForKey("kTrial_Buy");
			trialBar.AlreadyPurchasedText = Lang.ValueForKey("BravarenDlg_AlreadyPurchased"); ;

			// The Qat buttons get Tooltip text instead of Text, reusing the Save, Undo and Redo
			// keys used by the matching buttons elsewhere.
			buttonItemQatSave.Tooltip = Lang.ValueForKey("kFile_Save");
			buttonItemQatUndo.Tooltip = Lang.ValueForKey("kEdit_Undo");
			buttonItemQatRedo.Tooltip = Lang.ValueForKey("kEdit_Redo");

			// The UPS menu items take plain looked-up text, and My Tasks reuses the key of the
			// backstage My Tasks button.
			buttonItemUPSManage.Text = Lang.ValueForKey("kUPS_ManageAccount");
			buttonItemUPSTeamMembers.Text = Lang.ValueForKey("Bravaren_ManageTeam");
			buttonItemUPSMyTasks.Text = Lang.ValueForKey("kFileHome_MyTasks");
		}
		#endregion
	}
}
