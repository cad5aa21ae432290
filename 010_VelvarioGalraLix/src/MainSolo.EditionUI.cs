/*
 * Switches the main form between a full planner layout and a reduced viewer layout when the
 * license mode changes. ChangeMode first undoes earlier viewer trimming by re-adding backstage
 * buttons, backstage tabs, quick access items and stored ribbon bar item lists. It then stores the
 * new mode and calls SetProjectPlanUI or SetProjectViewerUI to hide, remove or add what that mode
 * needs. Both paths call SetShareFlow, which picks one share entry or separate email and link
 * entries and lays out the backstage share controls. RemoveDrive365Buttons takes the cloud-drive
 * open and save buttons out and closes the gaps they leave.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using Velvario.HReports;
using ValdeTra.Mpp;
using ValdeTra.Support.License;
using Velvario.GalraLix.src.Support;
using Velvario.GalraLix.Sources.Utils;


namespace Velvario.GalraLix
{
    public partial class MainSolo : DevComponents.DotNetBar.RibbonForm
    {
        #region Methods

        /// <summary>
        /// Resets each listed ribbon bar to its stored item list, which puts back items that
        /// SetProjectViewerUI took out with Items.Remove or RemoveRange, such as the Scrum, Kanban,
        /// Format and Share items. Each bar gets exactly the list passed beside it here.
        /// </summary>
        private void RestoreRibbonBarsInitialItems()
        {
            // Tab: Task
            SetRibbonBarItemsBasedOnList(ribbonBarTaskGanttChart, _ribbonBarTaskGanttChartInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTaskClipboard, _ribbonBarTaskClipboardInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTaskFont, _ribbonBarTaskFontInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTaskInsert, _ribbonBarTaskInsertInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTaskProperties, _ribbonBarTaskPropertiesInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTaskEditing, _ribbonBarTaskEditingInitialItems);
            // Tab: Team
            SetRibbonBarItemsBasedOnList(ribbonBarTeamTeam, _ribbonBarResourceAssignmentsInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTeamResources, _ribbonBarResourceEditingInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTeamLeveling, _ribbonBarResourcePropertiesInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTimeEntries, _ribbonBarTimeEntriesInitialItems);
            // Tab: Project
            SetRibbonBarItemsBasedOnList(ribbonBarProjectInsert, _ribbonBarProjectInsertInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarProjectZoom, _ribbonBarProjectZoomInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarProjectRestrict, _ribbonBarProjectRestrictInitialItems);
            // Tab: View
            SetRibbonBarItemsBasedOnList(ribbonBarView, _ribbonBarViewInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTaskViews, _ribbonBarTaskViewsInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarResourceViews, _ribbonBarResourceViewsInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarShareShare, _ribbonBarShareShareItems);
            // Tab: Format
            SetRibbonBarItemsBasedOnList(ribbonBarFormatColumns, _ribbonBarFormatColumnsItems);
            SetRibbonBarItemsBasedOnList(ribbonBarFormat, _ribbonBarFormatInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarFormatMore, _ribbonBarFormatMoreInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarFormatGanttChartStyle, _ribbonBarFormatGanttChartStyleInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTimelineFormatStyles, _ribbonBarTimelineFormatStylesItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTimelineFormatFont, _ribbonBarTimelineFormatFontItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTimelineFormatDate, _ribbonBarTimelineFormatDateItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTimelineFormatExistingTask, _ribbonBarTimelineFormatExistingTaskItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTimelineFormatTask, _ribbonBarTimelineFormatTaskItems);
            SetRibbonBarItemsBasedOnList(ribbonBarTimelineFormatShare, _ribbonBarTimelineFormatShareItems);
            SetRibbonBarItemsBasedOnList(ribbonBarWindow, _ribbonBarWindowInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarHelp, _ribbonBarHelpInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarKanban, _ribbonBarKanbanInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarScrum, _ribbonBarScrumInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarDesignInsert, _ribbonBarDesignInsertInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarDesignReportEdit, _ribbonBarDesignReportEditInitialItems);
            SetRibbonBarItemsBasedOnList(ribbonBarDesignPageEdit, _ribbonBarDesignPageEditInitialItems);
        }

        /// <summary>
        /// Rebuilds the ribbon and backstage for a new license mode. It works as restore first,
        /// then trim, so the result is the same whichever mode was active before.
        /// </summary>
        public void ChangeMode(LicenseModel.ModeEnum mode)
        {
            // The old mode is read before Global.License.Mode is overwritten further down, so the
            // checks before and after the rebuild both compare old against new.
            var prevMode = Global.License.Mode;

            // The dialog runs only when moving into Planner or PlannerSolo from some other mode
            // that is not PlannerSolo. Viewer to Planner shows it; PlannerSolo to Planner and
            // Planner to Planner do not.
            if (prevMode != mode &&
                prevMode != LicenseModel.ModeEnum.PlannerSolo &&
                (mode == LicenseModel.ModeEnum.Planner || mode == LicenseModel.ModeEnum.PlannerSolo))
            {
                ConfirmationDialog(null, false, null);
            }

            // quit users from HPP
            if (fileLocation != null && fileLocation.locationType == FileLocation.FileLocationType.Drive365 && Global.HPPMode)
            {
                // Online-user requests for a cloud-drive file in HPP mode stop for every new mode
                // except Planner.
                if (mode != LicenseModel.ModeEnum.Planner)
                    Drive365OnlineUsersClientInstance.StopSendingRequestsAndDisconnect();
            }

            // if any of the Open, New and SaveAs backstage buttons were removed, add them back
            // (because the viewer doesn't have them)
            if (!superTabControlPanelOpen.Controls.Contains(buttonXOpenUnsaved))
                superTabControlPanelOpen.Controls.Add(buttonXOpenUnsaved);

            if (!superTabControlPanelOpen.Controls.Contains(buttonXOpenDrive365))
                superTabControlPanelOpen.Controls.Add(buttonXOpenDrive365);

            if (!superTabControlPanelSaveAs.Controls.Contains(buttonXSaveDrive365))
                superTabControlPanelSaveAs.Controls.Add(buttonXSaveDrive365);

            // Brings the re-added buttons to the front of the panel's z-order so other controls do
            // not cover them.
            buttonXOpenUnsaved.BringToFront();
            buttonXOpenDrive365.BringToFront();
            buttonXSaveDrive365.BringToFront();

            // restore backstage tabs
            superTabBackstage.Tabs.Add(superTabItemNew, 2);
            superTabBackstage.Tabs.Add(superTabItemSave, 4);
            superTabBackstage.Tabs.Add(superTabItemSaveAs, 5);

            // restore quick access bar
            ribbonControl.QuickToolbarItems.Add(buttonItemQatSave, 1);
            ribbonControl.QuickToolbarItems.Add(buttonItemQatUndo, 2);
            ribbonControl.QuickToolbarItems.Add(buttonItemQatRedo, 3);

            // restore buttons that may be missing in ribbon bars
            // due to removal in UI mode (e.g.: NEW in viewer)
            RestoreRibbonBarsInitialItems();

            // restore ribbon bars buttons initial size
            RestoreRibbonBarsInitialSize();

            // restore Open and Save buttons locations
            RestoreOpenSaveButtonsLocation();
            
            // The mode is stored after the restore steps but before the layout branch, so
            // SetProjectViewerUI reads the new mode when it sets the visibility of the team
            // members and my tasks buttons.
            Global.License.Mode = mode;
            // Resource merging in MPPFile follows whether HPP mode is on.
            MPPFile.MasterMergeResources = Global.HPPMode;

            if (mode == LicenseModel.ModeEnum.Planner || mode == LicenseModel.ModeEnum.PlannerSolo)
            {
                SetProjectPlanUI();
            }
            else
            {
                SetProjectViewerUI();
            }

            // this needs to be done after removing/restoring ribbon GUI
            // since these methods use items in the ribbon
            SetRibbonState(true);
            SetRibbonStateView();

            // If the viewer layout has left no tab selected, the first visible tab is chosen;
            // otherwise the ribbon is only repainted.
            if (ribbonControl.SelectedRibbonTabItem == null)
                ribbonControl.SelectFirstVisibleRibbonTab();
            else ribbonControl.Refresh();

            if (prevMode != mode &&
                prevMode != LicenseModel.ModeEnum.PlannerSolo &&
                (mode == LicenseModel.ModeEnum.Planner || mode == LicenseModel.ModeEnum.PlannerSolo))
            {
                // This is the same condition as the confirmation step. The new waterfall project
                // is created only after the planner layout is in place.
                FileNew(MPPFile.AgileMethodologies.Waterfall);
            }

            showReadOnlyBar = true;
        }

        /// <summary>
        /// Removes editing features for the viewer. Items hidden with Visible stay in their bars,
        /// while items removed from bars or panels depend on ChangeMode's restore steps to come
        /// back.
        /// </summary>
        private void SetProjectViewerUI()
        {
            /////////////////////////////////////////////////RIBBON///////////////////////////////////

            if (Global.IsProjectViewer && !Global.InStore)
            {
                ribbonBarShareShare.Items.Remove(buttonItemTaskUpdate);
                RemoveDrive365Buttons();
            }
            // Outside the store, or inside an organization, the New tab goes. Otherwise the New
            // panel's purchase view is replaced: the old panel is taken out, a new purchase
            // control is made, added and brought to the front, its view is shown and laid out, and
            // Open becomes the selected tab.
            if (!Global.InStore || Global.License.IsInAnOrganization)
            {
                superTabBackstage.Tabs.Remove(superTabItemNew);
            }
            else
            {
                superTabControlPanelNew.Controls.Remove(superTabControlPanelNew.PurchaseControl.GetPanel());
                superTabControlPanelNew.PurchaseControl = new Velvario.GalraLix.Controls.Subscriptions.PurchaseCompleteEditorControl();
                superTabControlPanelNew.Controls.Add(superTabControlPanelNew.PurchaseControl.GetPanel());
                superTabControlPanelNew.PurchaseControl.GetPanel().BringToFront();
                superTabControlPanelNew.ShowPurchaseView = true;
                superTabControlPanelNew.OnResize();
                superTabBackstage.SelectedTab = superTabItemOpen;
            }
            superTabBackstage.Tabs.Remove(superTabItemHome);
            superTabBackstage.Tabs.Remove(superTabItemSave);
            superTabBackstage.Tabs.Remove(superTabItemSaveAs);
            superTabBackstage.Tabs.Remove(superTabItemImport);
            // Billing is removed only when present, unlike the other tabs above, which are removed
            // without a check.
            if (superTabBackstage.Tabs.Contains(superTabItemBilling))
                superTabBackstage.Tabs.Remove(superTabItemBilling);

            superTabControlPanelOpen.Controls.Remove(buttonXOpenUnsaved);

            // Tab: Task
            ribbonBarTaskClipboard.CutButton.Visible = false;
            ribbonBarTaskClipboard.PasteButton.Visible = false;
            ribbonBarTaskClipboard.CopyButton.SetSizeForFullSizeButton();

            ribbonPanelTask.Controls.Remove(ribbonBarTaskScheduleGroup);
            ribbonPanelTask.Controls.Remove(ribbonBarTaskInsert);
            ribbonPanelTask.Controls.Remove(ribbonBarTaskFont);
            ribbonPanelTask.Controls.Remove(ribbonBarTaskMarkOnTrack);

            // Delete and Fill, including Fill's dropdown arrow, are hidden and Find is drawn at
            // full size in their place.
            ribbonBarTaskSelectionGroup.Delete.Visible = false;
            ribbonBarTaskSelectionGroup.Fill.Visible = false;
            ribbonBarTaskSelectionGroup.Fill.AssignedTriangleButton.Visible = false;
            ribbonBarTaskSelectionGroup.Find.SetSizeForFullSizeButton();

            ribbonControl.QuickToolbarItems.RemoveRange(new BaseItem[] { buttonItemQatUndo, buttonItemQatRedo, buttonItemQatSave });


            // Tab: Team
            ribbonPanelTeam.Controls.Remove(ribbonBarTeamTeam);
            ribbonPanelTeam.Controls.Remove(ribbonBarTeamMembers);
            ribbonPanelTeam.Controls.Remove(ribbonBarTeamLeveling);
            ribbonPanelTeam.Controls.Remove(ribbonBarTimeEntries);

            // Resource deletion is hidden and the notes button is drawn at full size.
            ribbonBarTeamResources.DeleteButton.Visible = false;
            ribbonBarTeamResources.ResourceNotesButton.SetSizeForFullSizeButton();

            // Tab: Project
            ribbonPanelProject.Controls.Remove(ribbonBarProjectUpdateProject);
            ribbonPanelProject.Controls.Remove(ribbonBarProjectMoreGroup);
            ribbonPanelProject.Controls.Remove(ribbonBarBaseline);

            // Tab: Format
            ribbonPanelFormat.Controls.Remove(ribbonBarFormatGanttChartStyle);
            ribbonPanelFormat.Controls.Remove(ribbonBarFormatMore);

            ribbonBarScrum.Items.RemoveRange(new BaseItem[] { buttonItemManage, buttonItemScrumAgile });
            ribbonBarKanban.Items.RemoveRange(new BaseItem[] { buttonItemKanbanAgile });
            ribbonBarFormat.Items.RemoveRange(new BaseItem[] { ribbonBarFormat.TextStylesButton });
            ribbonBarFormatMore.Items.RemoveRange(new BaseItem[] { ribbonBarFormatMore.FormatBarsContainer });

            ribbonPanelProject.Controls.Remove(ribbonBarProjectInsert);
            ribbonPanelProject.Controls.Remove(ribbonBarProjectUpdateProject);

            ribbonBarProjectInformation.CriticalPathButton.Visible = false;
            ribbonBarProjectInformation.ProjectGoalsButton.SetSizeForFullSizeButton();

            // The More group, removed from the Project panel a few lines earlier, is added back
            // and placed 600 px plus the Information bar's width from the left, level with that
            // bar. With a bar width of 200, X is 800.
            if (!ribbonPanelProject.Controls.Contains(ribbonBarProjectMoreGroup))
                ribbonPanelProject.Controls.Add(ribbonBarProjectMoreGroup);
            ribbonBarProjectMoreGroup.Location = new System.Drawing.Point(600 + ribbonBarProjectInformation.Size.Width,
                ribbonBarProjectInformation.Location.Y);

            // Only the go-to and scroll part of the group stays visible; working time, agile
            // custom fields, agile and custom fields buttons are hidden.
            ribbonBarProjectMoreGroup.Visible = true;
            ribbonBarProjectMoreGroup.UserControlGotoScrollTo.Visible = true;

            ribbonBarProjectMoreGroup.ChangeWorkingTimeButton.Visible = ribbonBarProjectMoreGroup.UserControlAgileCustomFields.Visible = false;

            ribbonBarProjectMoreGroup.AgileButton.Visible = ribbonBarProjectMoreGroup.CustomFieldsButton.Visible = false;

            ribbonBarTeamMembers.Items.RemoveRange(new BaseItem[] { ribbonBarTeamMembers.TeamSchedulingContainer });

            // VIEWER ribbon bars and tab
            ribbonPanelTimelineFormat.Controls.Remove(ribbonBarTimelineFormatFont);

            ribbonBarReportsNewVisualReport.Items.Remove(ribbonBarReportsNewVisualReport.NewReport);

            buttonItemUPSTeamMembers.Visible = Global.License.Mode == LicenseModel.ModeEnum.Planner;
            buttonItemUPSMyTasks.Visible = Global.License.Mode == LicenseModel.ModeEnum.Planner;

            ribbonBarReportsView.Risk.Visible = false;
            // Besides hiding the Risk button, this turns the risk feature off through a static
            // flag.
            ValdeTra.src.support.RiskManagement.RiskManagementSystem.FeatureAvailable = false;

            ribbonBarReportStatus.Items.Remove(ribbonBarReportStatus.ContainerEnterpriseReports);

            readOnlyBar.Visible = false;
            shareBar.Visible = false;
            inviteTeamMemberBar.Visible = false;

            // The language button is removed when the language selector reports only one language.
            if (!SelectLang.MutipleLanguages())
            {
                ribbonBarFormat.Items.RemoveRange(new BaseItem[] { buttonItemLanguage });
            }

            SetShareFlow();

            // The gallery and Gantt buttons are enabled only while a project is open; the two risk
            // galleries also need the file not to be a dashboard file.
            _currentUI = CurrentUI.Viewer;
            ribbonBarTaskViews.GanttChartButton.Enabled = mppIsOpen;
            ribbonBarTaskGanttChart.GanttChartButton.Enabled = mppIsOpen;
            ribbonBarTaskViews.RiskGalleryButton.Enabled = mppIsOpen && !mFile.IsDashboardFile;
            ribbonBarTaskViews.TrackingGanttGalleryButton.Enabled = mppIsOpen;
            ribbonBarTaskViews.GanttChartGalleryButton.Enabled = mppIsOpen;
            ribbonBarTaskGanttChart.GanttChartGalleryButton.Enabled = mppIsOpen;
            ribbonBarTaskGanttChart.RiskGalleryButton.Enabled = mppIsOpen && !mFile.IsDashboardFile;
            ribbonBarTaskGanttChart.TrackingGanttGalleryButton.Enabled = mppIsOpen;

            // The timeline format tab and its panel are hidden, not removed, along with its share
            // button.
            ribbonPanelTimelineFormat.Visible = false;
            ribbonTabItemTimelineFormat.Visible = false;
            buttonItemTimeLineFormatShare.Visible = false;

            // Invalidate(true) marks the ribbon and its child controls for repaint, and Refresh
            // redraws them at once.
            ribbonControl.Invalidate(true);
            ribbonControl.Refresh();
        }

        /// <summary>
        /// Sets up the planner layout. It mostly adds and shows items, because ChangeMode has
        /// already restored what the viewer setup took away.
        /// </summary>
        private void SetProjectPlanUI()
        {
            /////////////////////////////////////////////////RIBBON///////////////////////////////////
            
            if (!SelectLang.MutipleLanguages())
            {
                ribbonBarFormat.Items.RemoveRange(new BaseItem[] { buttonItemLanguage });
            }

            // Find and Fill become split buttons whose dropdowns hold the find-and-replace and
            // fill galleries.
            buttonItemFind.SplitButton = true;
            buttonItemFind.SubItems.AddRange(new BaseItem[] { galleryContainerFindAndReplace });
            buttonItemFill.SplitButton = true;
            buttonItemFill.SubItems.AddRange(new BaseItem[] { galleryContainerFill });

            // Team members and my tasks are shown only when there is at least one planner
            // subscription.
            buttonItemUPSTeamMembers.Visible = src.UPS.UPSHelper.Instance.HasAnySubscriptionForPlanner();
            buttonItemUPSMyTasks.Visible = src.UPS.UPSHelper.Instance.HasAnySubscriptionForPlanner();

            SetShareFlow();

            // Enterprise builds hide the team members gallery and the report organiser.
            if (Global.Enterprise)
            {
                ribbonBarTeamMembers.TeamMembersGalleryButton.Visible = false;
                buttonItemDesignReportsOrganiser.Visible = false;
            }

            _currentUI = CurrentUI.Planner;
        }

        /// <summary>
        /// Lays out and labels the backstage share section for the current share mode. Both layout
        /// setups call it, and it can be called again whenever UseBravarenShare changes.
        /// </summary>
        public void SetShareFlow()
        {
            // bravarenShare is the inverse of UseBravarenShare. It shows the separate email and email-link
            // entries.
            bool bravarenShare = !UseBravarenShare;
            buttonItemEmail.Visible = bravarenShare;
            buttonItemEmailLink.Visible = bravarenShare;

            buttonXEmail.Visible = bravarenShare;
            labelXEmail.Visible = bravarenShare;
            buttonXEmailLink.Visible = bravarenShare;
            labelXEmailLink.Visible = bravarenShare;

            // With separate entries, the share link goes 12 px plus its own height below the email
            // link. If the email link is at Y 100 and the share link is 30 high, the share link
            // moves to Y 142. Otherwise it takes the email entry's place.
            if (bravarenShare)
            {
                buttonXShareLink.Location = new System.Drawing.Point(buttonXEmailLink.Location.X,
                    buttonXEmailLink.Location.Y + buttonXShareLink.Height + 12);

                labelXShareLink.Location = new System.Drawing.Point(labelXEmailLink.Location.X,
                    labelXEmailLink.Location.Y + labelXShareLink.Height + 12);
            }
            else
            {
                buttonXShareLink.Location = buttonXEmail.Location;
                labelXShareLink.Location = labelXEmail.Location;
            }

            // In the single-share mode only the share link text is set; the hidden email entries
            // keep their old text.
            if (UseBravarenShare)
            {
                buttonXShareLink.Text = GetBackstageText("kFile_Share");
                labelXShareLink.Text = GetBackstageDetailsText("kFile_Share", "kFile_Share_Line");
            }
            else
            {
                // The email label gets info text, while the link entries get detail text, from
                // separate key pairs.
                labelXEmail.Text = GetBackstageInfoText("kFile_Share_Email", "kFile_Share_Email_Info");
                // Share Email
                buttonXEmail.Text = GetBackstageText("kFile_Share_Email_Attachment");

                // Share Link
                labelXShareLink.Text = GetBackstageDetailsText("kFile_ShareLink", "kFile_Share_ShareLink_Line");
                buttonXShareLink.Text = GetBackstageText("kFile_ShareLink");

                // Email Link
                labelXEmailLink.Text = GetBackstageDetailsText("kFile_EmailLink", "kFile_Share_EmailLink_Line");
                buttonXEmailLink.Text = GetBackstageText("kFile_EmailLink");
            }

            ribbonControl.Invalidate(true);
            ribbonControl.Refresh();
        }

        /// <summary>
        /// Takes the cloud-drive buttons out of the Open and Save As panels and moves later
        /// controls up. It acts only while the open button is still in the panel, so a second call
        /// changes nothing.
        /// </summary>
        public void RemoveDrive365Buttons()
        {
            if (superTabControlPanelOpen.Controls.Contains(buttonXOpenDrive365))
            {
                superTabControlPanelOpen.Controls.Remove(buttonXOpenDrive365);
                foreach (ButtonX button in _openButtons)
                {
                    // The removed button keeps its Top value, so any open button below it moves up
                    // 60 px. With the drive button at 200, a button at 260 moves to 200.
                    if (button.Top > buttonXOpenDrive365.Top)
                    {
                        button.Top -= 60;
                    }
                }
                superTabControlPanelSaveAs.Controls.Remove(buttonXSaveDrive365);
                superTabControlPanelSaveAs.Controls.Remove(otherLocationsButton);

                // The other-locations panel moves up exactly to the removed save button's Top. A
                // panel at 320 with the save button at 260 ends at 260.
                if (otherLocationsPanel.Top > buttonXSaveDrive365.Top)
                    otherLocationsPanel.Top -= (otherLocationsPanel.Top - buttonXSaveDrive365.Top);
            }
        }
        #endregion
    }
}
