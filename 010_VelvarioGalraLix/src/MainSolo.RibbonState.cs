/*
 * Enables or disables the main form's ribbon and backstage controls according to whether a project
 * file is open, then picks the backstage tab to show. A single method, SetRibbonState, turns the
 * caller's flag into one effective state. It combines that state with form fields such as
 * mppIsOpen, mFile, fileLocation and IsWindowSplit, and with global mode and license flags. When
 * the state is on, it also rebuilds the filter, group, table and view galleries and wires the
 * file's undo manager to the quick access toolbar. Any exception is caught and reported through an
 * error dialog.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Velvario.HReports;
using Velvario.GalraLix.src.Controls;
using Velvario.GalraLix.Sources;
using Velvario.GalraLix.Sources.Utils;
using ValdeTra.Mpp;
using Velvario.WebViewCommunication;
using Velvario.Views.Timeline;
using System.Management;
using CollaborationService.Shared;
using Velvario.Reports.SharedModels.Models;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.src.Controls.Ribbon;

namespace Velvario.GalraLix
{
    public partial class MainSolo : RibbonForm
    {
        #region Solo Embed

        #region Methodes

        #region UI/Ruban
        /// <summary>
        /// Configuration dynamique de l'état de l'affichage avec l'état actif du Fichier
        /// </summary>
        public void SetRibbonState(bool state)
        {
            try 
            {
                // A request to enable is downgraded to false when no project is open, so callers
                // can pass true without checking mppIsOpen first. From here on, state means
                // "enabled and a file is open".
                if (state && !mppIsOpen)
                {
                    state = false;
                }
                // The project activity entry needs both an open file and HPP mode. If either is
                // false, the button and its label stay disabled.
                buttonXInfoProjectActivity.Enabled = state && Global.HPPMode;
                labelXInfoProjectActivity.Enabled = state && Global.HPPMode;
                buttonXInfoProjectInfo.Enabled = state;
                labelXInfoProjectInfo.Enabled = state;
                buttonXInfoProjectStatistics.Enabled = state;
                labelXInfoProjectStatistics.Enabled = state;
                buttonXInfoProjectGoals.Enabled = state;
                labelXInfoProjectGoals.Enabled = state;

                buttonXPageSetup.Enabled = state;
                buttonXPrintPreview.Enabled = state;
                buttonXPrint.Enabled = state;

                // Plain email needs a file location of Upload type, while the link-based email and
                // share actions only need any non-null location. For example, with state true and
                // a location of another type, EmailLink and ShareLink are enabled but Email is
                // not. The null check comes before the locationType read, so the && chain never
                // dereferences a null location.
                buttonXEmail.Enabled = state && fileLocation != null && fileLocation.locationType == FileLocation.FileLocationType.Upload;
                buttonXEmailLink.Enabled = state && fileLocation != null;
                buttonXShareLink.Enabled = state && fileLocation != null;
                labelXEmail.Enabled = state && fileLocation != null && fileLocation.locationType == FileLocation.FileLocationType.Upload;
                labelXEmailLink.Enabled = state && fileLocation != null;
                labelXShareLink.Enabled = state && fileLocation != null;

                buttonXExportMPP.Enabled = state;
                buttonXExportPowerPoint.Enabled = state;
                buttonXExportExcel.Enabled = state;
                buttonXExportXML.Enabled = state;
                // The dashboard export is enabled only for a dashboard file. It checks mFile for
                // null itself, so it does not rely on state already implying an open file.
                buttonXExportDashboard.Enabled = (state && mppIsOpen && mFile != null && mFile.IsDashboardFile);
                buttonXExportImage.Enabled = state;
                buttonXExportPDF.Enabled = state;

                labelXExportMPP.Enabled = state;
                labelXExportPowerPoint.Enabled = state;
                labelXExportExcel.Enabled = state;
                labelXExportXML.Enabled = state;

                labelXExportDashboard.Enabled = state;
                labelXExportImage.Enabled = state;
                labelXExportPDF.Enabled = state;

                ribbonBarTaskSelectionGroup.SelectAll.Enabled = state;
                buttonItemFind.Enabled = state;
                ribbonBarTaskSelectionGroup.Find.Enabled = state;

                ribbonBarTaskProperties.SetAvailability(state);

                ribbonBarTaskGanttChart.GanttChartGalleryButton.Enabled = state;
                ribbonBarTaskGanttChart.RiskGalleryButton.Enabled = state;
                ribbonBarTaskGanttChart.TrackingGanttGalleryButton.Enabled = state;
                ribbonBarTaskGanttChart.GanttChartButton.Enabled = state;

                ribbonBarTaskClipboard.PasteButton.Enabled = state;
                ribbonBarTaskClipboard.CutButton.Enabled = state;
                ribbonBarTaskClipboard.CopyButton.Enabled = state;

                ribbonBarTeamResources.ResourceInformation.Enabled = state;
                ribbonBarTeamResources.ResourceNotesButton.Enabled = state;
                ribbonBarTeamResources.DeleteButton.Enabled = state;

                // From this point, several checks read mFile without a null test. That is only
                // reached when state is true, because && stops at a false state. So when state is
                // true, mFile must already be set, or the exception goes to the catch block.
                ribbonBarReportsProject.Compare.Enabled = state && !mFile.IsDashboardFile;
                ribbonBarReportsView.Overview.Enabled = state;
                ribbonBarReportsView.CurrentActivities.Enabled = state;
                ribbonBarReportsView.Costs.Enabled = state;
                ribbonBarReportsView.Assignments.Enabled = state;
                ribbonBarReportsView.Workload.Enabled = state;
                ribbonBarReportsNewVisualReport.CustomButton.Enabled = state;
                ribbonBarReportsView.Risk.Enabled = state && !mFile.IsDashboardFile;
                ribbonBarReportsNewVisualReport.VisualReports.Enabled = state && !mFile.IsDashboardFile;
                ribbonBarReportStatus.ScheduledReports.Enabled = state;
                ribbonBarReportStatus.EnterpriseReports.Enabled = state;
                ribbonBarReportStatus.ProjectStatusReport.Enabled = state;
                ribbonBarReportStatus.EnterpriseReports.Enabled = state;
                ribbonBarReportsProject.Dashboard.Enabled = state;
                buttonItemDesignInsertImage.Enabled = state;
                buttonItemDesignInsertChart.Enabled = state;
                buttonItemDesignInsertTable.Enabled = state;
                buttonItemDesignInsertTextBox.Enabled = state;
                buttonItemDesignRenameReport.Enabled = state;
                buttonItemDesignReportsOrganiser.Enabled = state;
                buttonItemDesignPageBreaks.Enabled = state;
                buttonItemDesignPageSetup.Enabled = state;
                ribbonBarReportStatus.UserActivity.Enabled = state;
                ribbonBarReportStatus.AiStatusReport.Enabled = state;

                ribbonBarTeamMembers.TeamMemberPlannerButton.Enabled = state && !mFile.IsDashboardFile;

                ribbonBarProjectDataGroup.AutoFilter.Enabled = state;
                ribbonBarProjectDataGroup.UserControlSortGallery.SetAvailability(state);
                ribbonBarProjectDataGroup.UserControlFilterGallery.SetAvailability(state);
                ribbonBarProjectDataGroup.UserControlOutlineGallery.SetAvailability(state);
                ribbonBarProjectDataGroup.UserControlGroupGallery.SetAvailability(state);
                ribbonBarProjectDataGroup.UserControlTablesGallery.SetAvailability(state);

                ribbonBarProjectInformation.SetAvailability(state);

                ribbonBarProjectMoreGroup.AgileButton.Enabled = state;
                ribbonBarProjectMoreGroup.ChangeWorkingTimeButton.Enabled = state;
                ribbonBarProjectMoreGroup.GotoButton.Enabled = state;
                ribbonBarProjectMoreGroup.ScrollToButton.Enabled = state;

                buttonItemMoveProject.Enabled = state && !mFile.IsDashboardFile;

                buttonItemProjectsLinks.Enabled = state;
                buttonItemProtectEditing.Enabled = state;
                buttonItemAllowEditFields.Enabled = state;
                buttonItemProtectPlan.Enabled = state;
                // Also records whether the open file has an active auto-filter. With state false
                // the flag is reset to false without touching mFile.
                m_isAutoFilterApplied = (state && mFile.AutoFilterActive);
                buttonItemProtectPlan.Enabled = state;

                buttonItemMoreViews.Enabled = state;

                buttonItemZoom.Enabled = state;

                // Holds the common "open and not a dashboard" condition. It is used for the
                // baseline, custom fields, subproject and report-creation controls that do not
                // apply to dashboard files.
                bool setAvailibility = state && !mFile.IsDashboardFile;

                buttonItemBaselineSet.Enabled = setAvailibility;
                ribbonBarProjectMoreGroup.CustomFieldsButton.Enabled = setAvailibility;
                // This reassigns Risk and VisualReports with the same condition used a few lines
                // earlier, so their final value is setAvailibility.
                ribbonBarReportsView.Risk.Enabled = setAvailibility;
                ribbonBarReportsNewVisualReport.NewReport.Enabled = setAvailibility;
                ribbonBarReportsNewVisualReport.VisualReports.Enabled = setAvailibility;
                buttonItemSubproject.Enabled = setAvailibility;

                buttonItemGanttChart.Enabled = state;
                ribbonBarTaskViews.TaskUsageButton.Enabled = state;
                ribbonBarTaskViews.NetworkDiagram.Enabled = state;
                ribbonBarTaskViews.EnhancedCalendar.Enabled = state;
                ribbonBarTaskViews.Timeline.Enabled = state;
                buttonItemTeamPlanner.Enabled = state;
                buttonResourceUsage.Enabled = state;
                buttonItemResourceSheet.Enabled = state;
                ribbonBarTaskViews.OtherTaksViewCustomUserControlWithPopover.SetAvailability(state);
                otherResViewCustomUserControlWithPopover.SetAvailability(state);
                buttonOtherResourceViews.Enabled = state;
                ribbonViewAgileGroup.AgileButton.Enabled = state;
                ribbonBarTaskViews.RiskGalleryButton.Enabled = state;
                ribbonBarTaskViews.TrackingGanttGalleryButton.Enabled = state;
                ribbonBarTaskViews.GanttChartGalleryButton.Enabled = state;
                ribbonBarTaskViews.GanttChartButton.Enabled = state;

                buttonItemEmail.Enabled = state && fileLocation != null && fileLocation.locationType == FileLocation.FileLocationType.Upload;
                buttonItemExport.Enabled = state;
                // Exporting back to MPP is not offered when the loaded file is XML-based.
                buttonItemExportMPP.Enabled = state && !mFile.IsXML;
                buttonItemExportPowerPoint.Enabled = state;
                buttonItemExportImage.Enabled = state;
                buttonItemExportPDF.Enabled = state;
                buttonItemExportCalendar.Enabled = state;
                buttonItemExportExcel.Enabled = state;
                buttonItemExportXML.Enabled = state;
                buttonItemExportDashboard.Enabled = state && mppIsOpen && mFile != null && mFile.IsDashboardFile;
                buttonItemEmailLink.Enabled = state && fileLocation != null;
                buttonItemShareLink.Enabled = state && fileLocation != null;
                // Task update needs an open file, and either the license is not tied to an
                // organization or the license includes task update. It also requires that the file
                // has no tasks carrying subproject info. If any of these is false, the button is
                // disabled.
                buttonItemTaskUpdate.Enabled = (state && (!Global.License.IsInAnOrganization || Global.License.HasTaskUpdate()) && !mFile.HasTasksWithSubprjInfo());

                buttonItemPlanning.Enabled = state;
                buttonItemSprint.Enabled = state;
                buttonItemScrumAll.Enabled = state;
                buttonItemManage.Enabled = state;
                buttonItemScrumAgile.Enabled = state;
                buttonItemBacklog.Enabled = state;
                buttonItemKanbanAll.Enabled = state;
                buttonItemKanbanAgile.Enabled = state;

                ribbonBarFormat.TimescaleButton.Enabled = state;

                ribbonBarFormat.LayoutButton.Enabled = state;
                ribbonBarTimelineDate.DateRange.Enabled = state;

                buttonItemTimeLineFormatCopy.Enabled = state;

                //Format Columns
                ribbonBarFormatColumns.InsertColumnButton.Enabled = state;
                ribbonBarFormatColumns.HideColumnButton.Enabled = state;
                ribbonBarFormatColumns.ColumnSettingsButton.Enabled = state;
                ribbonBarFormat.GridlinesButton.Enabled = state;
                ribbonBarFormat.ProgressLinesButton.Enabled = state;
                showOutlineNumberCheckbox.Enabled = state;
                showProjectSummaryCheckbox.Enabled = state;

                // Style FENVEVEX-Solo : Format
                ribbonBarFormatGanttChartStyle.Enabled = state && Global.HPPMode;
                ribbonBarFormatGanttChartStyle.Visible = Global.HPPMode;
                
                // Fractionner > Diviser
                buttonItemSplit.Enabled = (state && !IsWindowSplit);
                buttonItemRemoveSplit.Enabled = (state && IsWindowSplit);

                // Projet > Afficher le plan
                buttonItemOutlineHide.Enabled = (state && mFile.ProjectHeader.ShowOutlineSymbol);
                buttonItemOutlineShow.Enabled = (state && !mFile.ProjectHeader.ShowOutlineSymbol);

                // Pour Filtrer
                if (state)
                {
                    // Each gallery is rebuilt only when a file is open. With state false the
                    // galleries are left as they were, and the SetAvailability calls above have
                    // already disabled them.
                    galleryFilterInit();
                }

                // Pour Grouper
                if (state)
                {
                    galleryGroupInit();
                }

                // Pour Tableau
                if (state)
                {
                    galleryTableInit();
                }

                // Pour Vues
                if (state)
                {
                    galleryViewInit();
                }

                // Mise a jour de l'etat des boutons des popovers
                SetPopoverButtonsSubitemsImages();

                // Chooses the backstage tab. The Account tab is left alone if it is selected.
                // Otherwise, project plan mode goes to Home, and other modes go to Info when a
                // file is open or to Open when none is.
                if (Global.IsProjectPlan)
                {
                    if (this.superTabBackstage.SelectedTab != superTabItemAccount)
                    {
                        this.superTabBackstage.SelectedTab = superTabItemHome;
                    }
                }
                else
                {
                    if (this.superTabBackstage.SelectedTab != superTabItemAccount)
                    {
                        this.superTabBackstage.SelectedTab = (state) ? superTabItemInfo : superTabItemOpen;
                    }
                }

                // In the free app, Open is forced after the choice above, even over a selected
                // Account tab.
                if (Global.FreeApp)
                {
                    this.superTabBackstage.SelectedTab = superTabItemOpen;
                }

                // Dashboard files never get the risk gallery. This runs after the general
                // assignments so it overrides the state-based values set earlier for both risk
                // gallery buttons. mFile is null-checked here because this block runs whatever the
                // state is.
                if (mFile!=null&&mFile.IsDashboardFile)
                {
                    ribbonBarTaskGanttChart.RiskGalleryButton.Enabled = false;
                    ribbonBarTaskViews.RiskGalleryButton.Enabled = false;
                }

                if (state)
                {
                    // The handler is assigned with =, so each call with an open file replaces the
                    // previous handler instead of adding another. After every registered action it
                    // refreshes the quick access undo and redo buttons from the undo manager and
                    // flags the application as having unsaved changes. With state false the
                    // handler is left as it was.
                    mFile.undoManager.notifyActionRegistered = (sender, e)=>
                    {
                        buttonItemQatRedo.Enabled = mFile.undoManager.CanRedo;
                        buttonItemQatUndo.Enabled = mFile.undoManager.CanUndo;
                        Global.app.changesWereMade = true;
                    };
                }
            } 
            catch(Exception e)
            {
                // Reports the failure through the shared error dialog. Controls after the failing
                // statement keep their previous state, because no rollback or retry is done.
                Solo.ErrorDialog("MainSolo", "SetRibbonState", e);
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
