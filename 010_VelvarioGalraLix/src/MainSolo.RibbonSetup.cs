/*
 * Builds and maintains the backstage and ribbon of the main window, using DotNetBar controls and
 * markup strings. ConstructRecentRibbon fills up to ten recent-file buttons, with an icon per
 * storage source and markup from GetRibbonRecentText, and buttonRecent_Click opens the path kept
 * in a clicked button's Tag. SetUI calls StoreInitialUI before it strips or moves anything for the
 * license mode, free edition or enterprise, so the snapshots of ribbon items, sizes and button
 * locations hold the full layout. The Restore methods later write those snapshots back, and
 * SetRibbonControlSize narrows the ribbon panels while the Erix container is shown.
 */
namespace Velvario.GalraLix
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using TalvaDor;

    /// <summary>
    /// Partial class.
    /// </summary>
    public partial class MainSolo
    {
        /// <summary>
        /// Get button title half size.
        /// </summary>
        /// <param name="key">The key - Ribbon key.</param>
        /// <param name="width">Width of the button.</param>
        /// <param name="height">Height of the button.</param>
        /// <returns>string.</returns>
        public string GetHalfSizeButtonTitle(string key, int width, int height)
        {
            string title = this.GetRibbonText(key);

            // The spaces are to simualte an indentation between the image and the text.
            string spaces = "&nbsp;&nbsp;";

            // Builds a left-aligned markup span sized to the caller's box; with width 100, height
            // 20 and title "Open" the result is <span height="20" width="100"
            // align="left">&nbsp;&nbsp;Open</span>.
            string spanTag = $"<span height=\"{height}\" width=\"{width}\" align=\"left\">";
            return spanTag + spaces + title + "</span>";
        }

        /// <summary>
        /// Construct recent entries.
        /// </summary>
        public void ConstructRecentRibbon()
        {
            // Any failure while filling the buttons is shown through Solo.ErrorDialog instead of
            // escaping to the caller.
            try
            {
                // The ten fixed slots bound how many recent entries can be shown; the nth entry of
                // recFiles.items goes into the nth slot.
                ButtonX[] btns =
                {
                    this.buttonXOpen1,
                    this.buttonXOpen2,
                    this.buttonXOpen3,
                    this.buttonXOpen4,
                    this.buttonXOpen5,
                    this.buttonXOpen6,
                    this.buttonXOpen7,
                    this.buttonXOpen8,
                    this.buttonXOpen9,
                    this.buttonXOpen10,
                };

                // Every slot starts hidden, and only slots that receive an entry become visible
                // again, so entries dropped since the last build disappear.
                foreach (var btn in btns)
                {
                    btn.Visible = false;
                }

                ButtonX btnCurrent;
                var resourceMag = new System.ComponentModel.ComponentResourceManager(typeof(MainSolo));
                // The local-computer icon is read once and shared by every non-cloud entry.
                var imageNameComputer = (Image)resourceMag.GetObject("buttonXOpenComputer.Image");
                int iCount = 0;
                foreach (string item in this.recFiles.items)
                {
                    btnCurrent = btns[iCount];
                    // The full original path stays in Tag; buttonRecent_Click reads it back from
                    // there when the button is pressed.
                    btnCurrent.Tag = item;

                    // The path is split at the last backslash, so "C:\Plans\a.mpp" gives fileName
                    // "a.mpp" and filePath "C:\Plans\"; with no backslash, LastIndexOf returns -1,
                    // fileName is the whole item and filePath is empty.
                    string fileName = item.Substring(item.LastIndexOf("\\") + 1);
                    string filePath = item.Substring(0, item.LastIndexOf("\\") + 1);

                    fileName = GetCorrectFileName(fileName);
                    filePath = GetCorrectFileName(filePath);

                    // An entry counts as a cloud file only when its folder part starts with the
                    // fixed web prefix and URLChooser also accepts it as a share link; everything
                    // else gets the local icon.
                    bool isCloudFile = filePath.StartsWith("https://www.planner-app.example") && GalraLix.Forms.URLChooser.IsSharePP365Link(filePath);

                    if (isCloudFile)
                    {
                        string temp = filePath.Remove(0, filePath.IndexOf("?mppFile=", StringComparison.Ordinal) + 9);
                        // The provider name is the text before "://", "Dropbox" in the example
                        // above; if temp has no "://" the Substring call throws and the catch
                        // below reports it.
                        string prefix = temp.Substring(0, temp.IndexOf("://", StringComparison.Ordinal));
                        switch (prefix)
                        {
                            case "GoogleDrive":
                            case "OneDrive":
                            case "Dropbox":
                            case "Box":
                            case "SharePoint":
                            case "Drive365":
                                // These providers have a resource image named after the prefix
                                // itself, so "Box" loads "buttonXOpenBox.Image".
                                btnCurrent.Image = (Image)resourceMag.GetObject("buttonXOpen" + prefix + ".Image");
                                break;
                            // The business variant reuses the plain OneDrive icon, and
                            // ProjectOnline uses the server-or-online icon; any other prefix
                            // leaves whatever image the button already had.
                            case "OneDrive(business)":
                                btnCurrent.Image = (Image)resourceMag.GetObject("buttonXOpenOneDrive.Image");
                                break;
                            case "ProjectOnline":
                                btnCurrent.Image = (Image)resourceMag.GetObject("buttonXOpenProjectServerOrOnline.Image");
                                break;
                        }
                    }
                    else
                    {
                        // By default all files are local, so the icon should also be local.
                        btnCurrent.Image = imageNameComputer;
                    }

                    // Cloud entries get the taller single-line layout, while local entries show
                    // the name with the folder path beneath it.
                    btnCurrent.Text = this.GetRibbonRecentText(fileName, filePath, isCloudFile, btnCurrent.Font);
                    btnCurrent.Visible = true;

                    iCount = iCount + 1;
                }
            }
            catch (Exception ex)
            {
                Solo.ErrorDialog(this.Name, "ConstructRecent", ex);
            }
        }

        /// <summary>
        /// Gets the ribbon recent text.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="filePath">The file path.</param>
        /// <param name="isCloudFile">if file path points to a cloud file <c>true</c> otherwise <c>false</c>.</param>
        /// <param name="font">The font.</param>
        /// <returns>Formatted recent ribbon text.</returns>
        private string GetRibbonRecentText(string fileName, string filePath, bool isCloudFile, Font font)
        {
            string text;
            // Only names longer than this are measured and may be cut; shorter names are used as
            // they are.
            const int maxCharactersFileName = 42; /* This is arbitrary, but taking into account that the maximum size in the ribbon is 264 and the font size is 20 */
            // The measuring box is 24 units high for cloud entries and 20 for local ones, matching
            // the div heights used in the markup below.
            float fontSize = isCloudFile ? 24f : 20f;
            if (fileName.Length > maxCharactersFileName)
            {
                int chars;
                int lines;

                // Create a graphics object to measure the ribbon's text.
                Graphics graphics = Graphics.FromImage(new Bitmap(1, 1));
                try
                {
                    // MeasureString reports how many characters of the name fit on one line of a
                    // box 65 units narrower than the first recent button, returning that count in
                    // chars.
                    graphics.MeasureString(fileName, font, new SizeF(this.buttonXOpen1.Width - 65, fontSize), new StringFormat(), out chars, out lines);

                    /* Only trunc file name if limit is not already satisfied */
                    if (chars != fileName.Length)
                    {
                        // For example, if a 50-character name measures with only 38 characters
                        // fitting, the text becomes those 38 characters followed by "...".
                        fileName = fileName.Substring(0, chars);
                        fileName += "...";
                    }
                }
                finally
                {
                    // The one-pixel bitmap exists only to give a Graphics object to measure with,
                    // and the Graphics is disposed even if measuring throws.
                    graphics?.Dispose();
                }
            }

            if (isCloudFile)
            {
               // Cloud entries show just the name, because their folder part is a link rather than
               // a readable path.
               text = "<div height=\"24\">" + fileName + "</div>";
            }
            else
            {
                // Local entries use a 44-high block: the name in a 20-high line and the folder
                // path in a smaller 16-high line below.
                text = "<div height=\"44\"><div height=\"20\">" + fileName + "</div>";
                text += "<div height=\"16\"><font size=\"-3\">" + filePath + "</font></div></div>";
            }

            return text;
        }

        /// <summary>
        /// Handles the Click event of the buttonRecent control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonRecent_Click(object sender, EventArgs e)
        {
            // The handler is unhooked first, so further clicks on the same button do nothing until
            // the finally block hooks it back up after the open finishes or fails.
            try
            {
                ((ButtonX)sender).Click -= this.buttonRecent_Click;
                // The backstage popup is closed before any dialog or file open begins.
                this.applicationButton.ClosePopup();

                var filePath = (string)((ButtonX)sender).Tag;

                // In HPP mode, clicking the recent entry for the project that is already open does
                // nothing, and the path comparison ignores case.
                if (Global.HPPMode && this.mppIsOpen &&
                    string.Equals(this.mFile.ProjectPath, filePath, StringComparison.OrdinalIgnoreCase))
                {
                    // It is already selected
                    return;
                }

                // The user is asked to confirm leaving the current project before the path is
                // checked; declining stops here with nothing opened.
                if (!this.ConfirmationDialog(null, false, null))
                {
                    return;
                }

                var shouldDecode = false;

                if (string.IsNullOrEmpty(filePath))
                {
                    return;
                }

                // A path that is not a file URI is treated as a web link and URL-decoded before
                // use, while local paths are checked on disk instead.
                if (new Uri(filePath).IsFile == false)
                {
                    filePath = HttpUtility.UrlDecode(filePath);
                    shouldDecode = true;
                }
                else
                {
                    // A local file that no longer exists produces a localized message and nothing
                    // is opened.
                    if (!System.IO.File.Exists(filePath))
                    {
                        HMessageBox.Show(Lang.ValueForKey("kFileWasMovedOrDeleted"), Global.app.ApplicationName, null);
                        return;
                    }
                }

                // FileFromRecent stays true only while the open call runs, so the open flow can
                // tell the request came from the recent list.
                this.FileFromRecent = true;
                if (shouldDecode &&
                    filePath.StartsWith("https://www.planner-app.example") &&
                    GalraLix.Forms.URLChooser.IsSharePP365Link(filePath))
                {
                    // we need to remove the file name as expected in the open flow
                    filePath = filePath.Substring(0, filePath.LastIndexOf("\\"));
                    // The second argument is passed as true when the share link is opened.
                    GalraLix.Forms.URLChooser.OpenSharePP365Link(filePath, true);
                }
                else
                {
                    // Local files and decoded links that are not share links go through the
                    // regular open path, tagged as the RecentFile case.
                    this.OpenLocalFileExclusivelyIfRequired(filePath, OpenLocalFileCase.RecentFile);
                }

                this.FileFromRecent = false;
            }
            finally 
            {
                ((ButtonX)sender).Click += this.buttonRecent_Click;
                // The flag is cleared here as well, so an exception during the open cannot leave
                // it set.
                this.FileFromRecent = false;
            }
        }

        /// <summary>
        /// Sets User interface.
        /// </summary>
        private void SetUI()
        {
            // The 3D setting is forced off each time the interface is set up.
            Global.Settings.is3D = false;

            this.SetFeatures();

            // The snapshot must come before the removals below, or the restore methods would bring
            // back an already reduced ribbon.
            this.StoreInitialUI();

            // Plan mode, or 365 with an edit subscription, gets the full plan ribbon unless the
            // license is corporate or a 365 viewer license, which falls back to the viewer ribbon.
            if (Global.IsProjectPlan || (Global.IsProject365 && Global.HasEditSub))
            {
                if (Global.License.Mode == ValdeTra.Support.License.LicenseModel.ModeEnum.PPCorporate ||
                    Global.License.Mode == ValdeTra.Support.License.LicenseModel.ModeEnum.Project365Viewers)
                {
                    this.SetProjectViewerUI();
                }
                else
                {
                    this.SetProjectPlanUI();
                }
            }
            else if (Global.IsProjectViewer || (Global.IsProject365 && Global.HasAdvSub))
            {
                // Viewer mode, or 365 with only an advanced subscription, always gets the viewer
                // ribbon.
                this.SetProjectViewerUI();
            }

            // The free edition drops whole tabs, quick-access customizing, several ribbon groups,
            // sort options and most backstage tabs, and it turns off ribbon customizing.
            if (Global.FreeApp)
            {
                this.ribbonControl.Items.RemoveRange(new BaseItem[] { this.ribbonTabItemReports, this.ribbonTabItemView, this.ribbonTabItemShare, this.ribbonTabItemWindow });
                this.ribbonControl.QuickToolbarItems.RemoveRange(new BaseItem[] { this.qatCustomizeItem1 });
                this.ribbonBarTaskSelectionGroup.Items.Remove(this.ribbonBarTaskSelectionGroup.FillFindContainer);
                // Each removal checks that the container exists and is still in the bar, because
                // earlier setup steps may already have removed it.
                if (this.ribbonBarFormatColumns != null && this.ribbonBarFormatColumns.InsertColumnButton != null && this.ribbonBarFormat.Items.Contains(this.ribbonBarFormatColumns.InsertColumnButton))
                {
                    this.ribbonBarFormat.Items.Remove(this.ribbonBarFormatColumns.InsertColumnButton);
                }

                if (this.ribbonBarFormatColumns != null && this.ribbonBarFormatColumns.FormatColumnsContainer != null && this.ribbonBarFormat.Items.Contains(this.ribbonBarFormatColumns.FormatColumnsContainer))
                {
                    this.ribbonBarFormat.Items.Remove(this.ribbonBarFormatColumns.FormatColumnsContainer);
                }

                // When the container is no longer a direct item of the format bar, it is hidden
                // instead of removed.
                if (this.ribbonBarFormat.TimescaleLayoutFormatContainer != null)
                {
                    if (this.ribbonBarFormat.Items.Contains(this.ribbonBarFormat.TimescaleLayoutFormatContainer))
                    {
                        this.ribbonBarFormat.Items.Remove(this.ribbonBarFormat.TimescaleLayoutFormatContainer);
                    }
                    else
                    {
                        this.ribbonBarFormat.TimescaleLayoutFormatContainer.Visible = false;
                    }
                }

                if (this.ribbonBarFormat.GridlinesProgressLinesContainer != null)
                {
                    if (this.ribbonBarFormat.Items.Contains(this.ribbonBarFormat.GridlinesProgressLinesContainer))
                    {
                        this.ribbonBarFormat.Items.Remove(this.ribbonBarFormat.GridlinesProgressLinesContainer);
                    }
                    else
                    {
                        this.ribbonBarFormat.GridlinesProgressLinesContainer.Visible = false;
                    }
                }

                this.ribbonBarHelp.Items.RemoveRange(new BaseItem[] { this.buttonItemRegister });

                if (this.ribbonBarScrum.Items.Contains(this.buttonItemManage))
                {
                    this.ribbonBarScrum.Items.Remove(this.buttonItemManage);
                }

                if (this.ribbonBarScrum.Items.Contains(this.buttonItemScrumAgile))
                {
                    this.ribbonBarScrum.Items.Remove(this.buttonItemScrumAgile);
                }

                if (this.ribbonBarKanban.Items.Contains(this.buttonItemKanbanAgile))
                {
                    this.ribbonBarKanban.Items.Remove(this.buttonItemKanbanAgile);
                }

                // These lines remove the priority, cost and sort-by entries from the sort gallery
                // and take the info, print, share, export, account and options tabs out of the
                // backstage.
                this.galleryContainerSortTask.SubItems.RemoveRange(new BaseItem[] { this.buttonItemSortTaskPriority, this.buttonItemSortTaskCost, this.buttonItemSortTaskBy });
                this.superTabBackstage.Tabs.RemoveRange(new BaseItem[] { this.superTabItemInfo, this.superTabItemPrint, this.superTabItemShare, this.superTabItemExport, this.labelItemSeparator2, this.superTabItemAccount, this.superTabItemOptions });
                this.ribbonControl.CanCustomize = false;

                // Each open button takes the old Top of the next one in the chain, so every button
                // moves up one slot; the order matters because each line reads a position before
                // it is overwritten.
                this.buttonXOpenSampleMPP.Top = this.buttonXOpenBaseCamp.Top;
                this.buttonXOpenBaseCamp.Top = this.buttonXOpenGoogleDrive.Top;
                this.buttonXOpenGoogleDrive.Top = this.buttonXOpenDropbox.Top;
                this.buttonXOpenDropbox.Top = this.buttonXOpenOneDrive.Top;
                this.buttonXOpenOneDrive.Top = this.buttonXOpenBox.Top;
                this.buttonXOpenBox.Top = this.buttonXOpenSharePoint.Top;
                this.buttonXOpenSharePoint.Top = this.buttonXOpenProjectServerOrOnline.Top;
                // The project-server button, whose slot was taken by SharePoint above, is removed
                // from the open panel altogether.
                this.superTabControlPanelOpen.Controls.Remove(this.buttonXOpenProjectServerOrOnline);
            }

            // The e-mail buttons and labels are hidden in every mode.
            this.buttonItemEmail.Visible = false;
            this.buttonItemEmailLink.Visible = false;
            this.buttonXEmail.Visible = false;
            this.labelXEmail.Visible = false;
            this.buttonXEmailLink.Visible = false;
            this.labelXEmailLink.Visible = false;
            // The share-link button and label move into the slot the hidden e-mail controls leave
            // free.
            this.buttonXShareLink.Location = this.buttonXEmail.Location;
            this.labelXShareLink.Location = this.labelXEmail.Location;

            // Enterprise mode sets up the share flow, rearranges the home page and removes the
            // Drive365 buttons, and in plan mode it also drops the team scheduling and enterprise
            // reports containers.
            if (Global.Enterprise)
            {
                this.SetShareFlow();
                this.SetHomePageUIForEnterprise();
                this.RemoveDrive365Buttons();
                if (Global.IsProjectPlan)
                {
                    this.ribbonBarTeamMembers.Items.RemoveRange(new BaseItem[] { this.ribbonBarTeamMembers.TeamSchedulingContainer });
                    this.ribbonBarReportStatus.Items.Remove(this.ribbonBarReportStatus.ContainerEnterpriseReports);
                }
            }

            // The billing tab and the Erix panel position are handled last, after all removals and
            // moves.
            this.SetBillingTab();
            this.SetErixLocation();
        }

        /// <summary>
        /// Sets the erix location.
        /// </summary>
        private void SetErixLocation()
        {
            // Pins the expanded Erix panel to the ribbon's bottom-right corner, 10 units past the
            // right edge; a 1200-wide ribbon with a 200×40 panel and Bottom 150 puts it at (1010,
            // 110).
            this.panelChatWithErixRibbonExpanded.Location =
                new Point(this.ribbonControl.Size.Width - this.panelChatWithErixRibbonExpanded.Width + 10, this.ribbonControl.Bottom - this.panelChatWithErixRibbonExpanded.Height);
        }

        /// <summary>
        /// Sets the size of the ribbon control.
        /// </summary>
        private void SetRibbonControlSize()
        {
            // Nothing is resized while full screen is active.
            if (this.IsFullScreen)
            {
                return;
            }

            // The negative value marks an unset width, so the ribbon width is captured only on the
            // first call that gets past the full-screen check and is reused afterwards.
            if (this._ribbonInitialSizeWidth < 0)
            {
                this._ribbonInitialSizeWidth = this.ribbonControl.Size.Width;
            }

            // While the Erix container is visible, each ribbon panel is capped at the initial
            // width minus the container width, for example 1200 − 300 = 900.
            if (this.erixContainer.Visible)
            {
                for (int i = 0; i < this.ribbonControl.Controls.Count; i++)
                {
                    if (this.ribbonControl.Controls[i] is RibbonPanel ribbonPanel)
                    {
                        ribbonPanel.AutoSize = false;
                        ribbonPanel.MaximumSize = new Size(this._ribbonInitialSizeWidth - this.erixContainer.Width, this.ribbonControl.Height);
                    }
                }

                // The bar sizes are updated for the narrower width before the ribbon is repainted.
                this.UpdateBarsSizeOnErixShow();
                this.ribbonControl.Invalidate(false);

                return;
            }

            // With Erix hidden, each panel's cap goes back to the full initial width.
            for (int i = 0; i < this.ribbonControl.Controls.Count; i++)
            {
                if (this.ribbonControl.Controls[i] is RibbonPanel ribbonPanel)
                {
                    ribbonPanel.AutoSize = false;
                    ribbonPanel.MaximumSize = new Size(this._ribbonInitialSizeWidth, this.ribbonControl.Height);
                }
            }

            this.ribbonControl.Invalidate(false);
        }

        private void SetBillingTab()
        {
            // The Contains checks mean the tab is added or removed only when that changes
            // something, so repeated calls never add it twice.
            var isCurrentBillingVisible = this.superTabBackstage.Tabs.Contains(this.superTabItemBilling);

            // When the billing tab should not be shown, it is removed if present and the method
            // stops.
            if (!Global.UPSEngine.ShouldShowBillingTab())
            {
                if (isCurrentBillingVisible)
                {
                    this.superTabBackstage.Tabs.Remove(this.superTabItemBilling);
                }

                return;
            }

            if (!isCurrentBillingVisible)
            {
                this.superTabBackstage.Tabs.Add(this.superTabItemBilling);
            }
        }

        /// <summary>
        /// Sets the home page UI for enterprise.
        /// </summary>
        private void SetHomePageUIForEnterprise()
        {
            // The dashboard and account buttons, with their labels, move into the slots of the
            // projects and team buttons, which are then hidden.
            this.buttonXHomeDashBoard.Location = this.buttonXHomeProjects.Location;
            this.labelXHomeDashBoard.Location = this.labelXHomeProjects.Location;
            this.buttonXHomeProjects.Visible = false;
            this.labelXHomeProjects.Visible = false;

            this.buttonXHomeAccount.Location = this.buttonXHomeTeam.Location;
            this.labelXHomeAccount.Location = this.labelXHomeTeam.Location;
            this.buttonXHomeTeam.Visible = false;
            this.labelXHomeTeam.Visible = false;

            // Portfolios, my-tasks and enterprise-reports entries are hidden without any other
            // control moving into their places.
            this.buttonXHomePortfolios.Visible = false;
            this.labelXHomePortfolios.Visible = false;

            this.buttonXHomeMyTasks.Visible = false;
            this.labelXHomeMyTasks.Visible = false;

            this.buttonXHomeEnterpriseReports.Visible = false;
            this.labelXHomeEnterpriseReports.Visible = false;
        }

        /// <summary>
        /// Stores the user interface.
        /// </summary>
        private void StoreInitialUI()
        {
            // The open and save button arrays feed StoreOpenSaveButtonsLocation, so they must be
            // set before it runs.
            this._openButtons = new[]
            {
                this.buttonXOpenGoogleDrive,
                this.buttonXOpenDrive365,
                this.buttonXOpenDropbox,
                this.buttonXOpenOneDrive,
                this.buttonXOpenBox,
                this.buttonXOpenSharePoint,
                this.buttonXOpenComputer,
                this.buttonXOpenSampleMPP,
                this.buttonXOpenURL,
                this.buttonXOpenProjectServerOrOnline
            };

            this._saveButtons = new[]
            {
                this.buttonXSaveGoogleDrive,
                this.buttonXSaveDrive365,
                this.buttonXSaveDropbox,
                this.buttonXSaveOneDrive,
                this.buttonXSaveBox,
                this.buttonXSaveSharePoint,
                this.buttonXSaveComputer,
                this.buttonXSaveProjectOnline
            };

            // The items must be captured while the bars still hold their designer contents, since
            // SetUI removes items after this call.
            this.StoreRibbonBarsItems();
            this.StoreRibbonBarsSize();
            this.StoreOpenSaveButtonsLocation();
        }

        /// <summary>
        /// Stores the size of the ribbon bars.
        /// </summary>
        private void StoreRibbonBarsSize()
        {
            // Each captured size must be written back to the same bar by
            // RestoreRibbonBarsInitialSize; some field names differ from their bar names, such as
            // the team resources bar stored in _ribbonBarTeamEditingInitialSize, and the restore
            // uses the same pairing.
            this._ribbonBarTaskClipboardInitialSize = this.ribbonBarTaskClipboard.Size;
            this._ribbonBarTaskFontInitialSize = this.ribbonBarTaskFont.Size;
            this._ribbonBarTaskMarkOnTrackInitialSize = this.ribbonBarTaskMarkOnTrack.Size;
            this._ribbonBarTaskInsertInitialSize = this.ribbonBarTaskInsert.Size;
            this._ribbonBarTaskPropertiesInitialSize = this.ribbonBarTaskProperties.Size;
            this._ribbonBarTaskEditingInitialSize = this.ribbonBarTaskEditing.Size;
            this._ribbonBarTeamTeamInitialSize = this.ribbonBarTeamTeam.Size;
            this._ribbonBarTeamEditingInitialSize = this.ribbonBarTeamResources.Size;
            this._ribbonBarTeamPropertiesInitialSize = this.ribbonBarTeamLeveling.Size;
            this._ribbonBarTimeEntriesInitialSize = this.ribbonBarTimeEntries.Size;
            this._ribbonBarProjectInsertInitialSize = this.ribbonBarProjectInsert.Size;
            this._ribbonBarProjectZoomInitialSize = this.ribbonBarProjectZoom.Size;
            this._ribbonBarProjectRestrictInitialSize = this.ribbonBarProjectRestrict.Size;
            this._ribbonBarViewInitialSize = this.ribbonBarView.Size;
            this._ribbonBarTaskViewsInitialSize = this.ribbonBarTaskViews.Size;
            this._ribbonBarResourceViewsInitialSize = this.ribbonBarResourceViews.Size;
            this._ribbonBarShareShareInitialSize = this.ribbonBarShareShare.Size;
            this._ribbonBarFormatColumnsInitialSize = this.ribbonBarFormatColumns.Size;
            this._ribbonBarFormatInitialSize = this.ribbonBarFormat.Size;
            this._ribbonBarFormatMoreInitialSize = this.ribbonBarFormatMore.Size;
            this._ribbonBarFormatGanttChartStyleInitialSize = this.ribbonBarFormatGanttChartStyle.Size;
            this._ribbonBarReportsNewVisualReportInitialSize = this.ribbonBarReportsNewVisualReport.Size;
            this._ribbonBarReportsProjectInitialSize = this.ribbonBarReportsProject.Size;
            this._ribbonBarReportsViewInitialSize = this.ribbonBarReportsView.Size;
            this._ribbonBarDesignInsertSize = this.ribbonBarDesignInsert.Size;
            this._ribbonBarDesignReportEditSize = this.ribbonBarDesignReportEdit.Size;
            this._ribbonBarDesignPageEditSize = this.ribbonBarDesignPageEdit.Size;
            this._ribbonBarWindowInitialSize = this.ribbonBarWindow.Size;
            this._ribbonBarHelpInitialSize = this.ribbonBarHelp.Size;
            this._ribbonBarKanbanInitialSize = this.ribbonBarKanban.Size;
            this._ribbonBarScrumInitialSize = this.ribbonBarScrum.Size;
        }

        /// <summary>
        /// Stores the open save buttons location.
        /// </summary>
        private void StoreOpenSaveButtonsLocation()
        {
            // Locations are keyed by button, so storing again overwrites earlier entries instead
            // of adding duplicates.
            foreach (ButtonX btn in this._openButtons)
            {
                this._openSaveButtonsLocation[btn] = btn.Location;
            }

            foreach (ButtonX btn in this._saveButtons)
            {
                this._openSaveButtonsLocation[btn] = btn.Location;
            }
        }

        /// <summary>
        /// Restores the open save buttons location.
        /// </summary>
        private void RestoreOpenSaveButtonsLocation()
        {
            // Every stored open and save button is moved back to its captured location.
            foreach (var keyValuePair in this._openSaveButtonsLocation)
            {
                keyValuePair.Key.Location = keyValuePair.Value;
            }
        }

        /// <summary>
        /// Restores the ribbon bars initial items.
        /// </summary>
        private void RestoreRibbonBarsInitialSize()
        {
            // Writes back the sizes taken by StoreRibbonBarsSize, pairing each bar with the same
            // field it was saved in.
            this.ribbonBarTaskClipboard.Size = this._ribbonBarTaskClipboardInitialSize;
            this.ribbonBarTaskFont.Size = this._ribbonBarTaskFontInitialSize;
            this.ribbonBarTaskMarkOnTrack.Size = this._ribbonBarTaskMarkOnTrackInitialSize;
            this.ribbonBarTaskInsert.Size = this._ribbonBarTaskInsertInitialSize;
            this.ribbonBarTaskProperties.Size = this._ribbonBarTaskPropertiesInitialSize;
            this.ribbonBarTaskEditing.Size = this._ribbonBarTaskEditingInitialSize;
            this.ribbonBarTeamTeam.Size = this._ribbonBarTeamTeamInitialSize;
            this.ribbonBarTeamResources.Size = this._ribbonBarTeamEditingInitialSize;
            this.ribbonBarTeamLeveling.Size = this._ribbonBarTeamPropertiesInitialSize;
            this.ribbonBarTimeEntries.Size = this._ribbonBarTimeEntriesInitialSize;
            this.ribbonBarProjectInsert.Size = this._ribbonBarProjectInsertInitialSize;
            this.ribbonBarProjectZoom.Size = this._ribbonBarProjectZoomInitialSize;
            this.ribbonBarProjectRestrict.Size = this._ribbonBarProjectRestrictInitialSize;
            this.ribbonBarView.Size = this._ribbonBarViewInitialSize;
            this.ribbonBarTaskViews.Size = this._ribbonBarTaskViewsInitialSize;
            this.ribbonBarResourceViews.Size = this._ribbonBarResourceViewsInitialSize;
            this.ribbonBarShareShare.Size = this._ribbonBarShareShareInitialSize;
            this.ribbonBarFormatColumns.Size = this._ribbonBarFormatColumnsInitialSize;
            this.ribbonBarFormat.Size = this._ribbonBarFormatInitialSize;
            this.ribbonBarFormatMore.Size = this._ribbonBarFormatMoreInitialSize;
            this.ribbonBarFormatGanttChartStyle.Size = this._ribbonBarFormatGanttChartStyleInitialSize;
            this.ribbonBarWindow.Size = this._ribbonBarWindowInitialSize;
            this.ribbonBarReportsNewVisualReport.Size = this._ribbonBarReportsNewVisualReportInitialSize;
            this.ribbonBarReportsProject.Size = this._ribbonBarReportsProjectInitialSize;
            this.ribbonBarReportsView.Size = this._ribbonBarReportsViewInitialSize;
            this.ribbonBarDesignInsert.Size = this._ribbonBarDesignInsertSize;
            this.ribbonBarDesignReportEdit.Size = this._ribbonBarDesignReportEditSize;
            this.ribbonBarDesignPageEdit.Size = this._ribbonBarDesignPageEditSize;
            this.ribbonBarHelp.Size = this._ribbonBarHelpInitialSize;
            this.ribbonBarKanban.Size = this._ribbonBarKanbanInitialSize;
            this.ribbonBarScrum.Size = this._ribbonBarScrumInitialSize;
        }

        /// <summary>
        /// Adds the ribbon bar items in a list.
        /// </summary>
        /// <param name="ribbonBar">The ribbon bar.</param>
        /// <param name="list">The list.</param>
        private void AddRibbonBarItemsInList(RibbonBar ribbonBar, System.Collections.Generic.List<BaseItem> list)
        {
            // Items are appended without clearing the list, so each list holds one copy of its
            // bar's items only if it is filled once.
            foreach (BaseItem item in ribbonBar.Items)
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// Sets the ribbon bar items based on list.
        /// </summary>
        /// <param name="ribbonBar">The ribbon bar.</param>
        /// <param name="list">The list.</param>
        private void SetRibbonBarItemsBasedOnList(RibbonBar ribbonBar, System.Collections.Generic.List<BaseItem> list)
        {
            // The bar's current items are replaced with exactly the stored list, in the same
            // order.
            ribbonBar.Items.Clear();
            ribbonBar.Items.AddRange(list.ToArray());
        }

        /// <summary>
        /// Stores the ribbon bars items.
        /// </summary>
        private void StoreRibbonBarsItems()
        {
            // Each bar's designer items go into its own list for later use by
            // SetRibbonBarItemsBasedOnList.
            this.AddRibbonBarItemsInList(this.ribbonBarTaskGanttChart, this._ribbonBarTaskGanttChartInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTaskClipboard, this._ribbonBarTaskClipboardInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTaskFont, this._ribbonBarTaskFontInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTaskInsert, this._ribbonBarTaskInsertInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTaskProperties, this._ribbonBarTaskPropertiesInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTaskEditing, this._ribbonBarTaskEditingInitialItems);
            // The team bars are stored under resource-named lists: team into assignments,
            // resources into editing, leveling into properties.
            this.AddRibbonBarItemsInList(this.ribbonBarTeamTeam, this._ribbonBarResourceAssignmentsInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTeamResources, this._ribbonBarResourceEditingInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTeamLeveling, this._ribbonBarResourcePropertiesInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTimeEntries, this._ribbonBarTimeEntriesInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarProjectInsert, this._ribbonBarProjectInsertInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarProjectZoom, this._ribbonBarProjectZoomInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarProjectRestrict, this._ribbonBarProjectRestrictInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarView, this._ribbonBarViewInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTaskViews, this._ribbonBarTaskViewsInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarResourceViews, this._ribbonBarResourceViewsInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarShareShare, this._ribbonBarShareShareItems);
            this.AddRibbonBarItemsInList(this.ribbonBarFormatColumns, this._ribbonBarFormatColumnsItems);
            this.AddRibbonBarItemsInList(this.ribbonBarFormat, this._ribbonBarFormatInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarFormatMore, this._ribbonBarFormatMoreInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarFormatGanttChartStyle, this._ribbonBarFormatGanttChartStyleInitialItems);
            // The timeline format bars have their items captured here, but StoreRibbonBarsSize
            // takes no size for them.
            this.AddRibbonBarItemsInList(this.ribbonBarTimelineFormatStyles, this._ribbonBarTimelineFormatStylesItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTimelineFormatFont, this._ribbonBarTimelineFormatFontItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTimelineFormatDate, this._ribbonBarTimelineFormatDateItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTimelineFormatExistingTask, this._ribbonBarTimelineFormatExistingTaskItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTimelineFormatTask, this._ribbonBarTimelineFormatTaskItems);
            this.AddRibbonBarItemsInList(this.ribbonBarTimelineFormatShare, this._ribbonBarTimelineFormatShareItems);
            this.AddRibbonBarItemsInList(this.ribbonBarWindow, this._ribbonBarWindowInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarHelp, this._ribbonBarHelpInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarKanban, this._ribbonBarKanbanInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarScrum, this._ribbonBarScrumInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarDesignInsert, this._ribbonBarDesignInsertInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarDesignReportEdit, this._ribbonBarDesignReportEditInitialItems);
            this.AddRibbonBarItemsInList(this.ribbonBarDesignPageEdit, this._ribbonBarDesignPageEditInitialItems);
        }
    }
}
