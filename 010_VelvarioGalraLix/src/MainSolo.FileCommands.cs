/*
 * Opens, saves, closes, prints and exports the project shown in the main form, and keeps the undo
 * buttons and status bar in step. Opening hands a stream to FileOpen. FileOpen parses an MPPFile,
 * falling back to the password dialog, and only then tears down the old project. It then rebuilds
 * the views, reopens subprojects and resets undo and the changes flag. Each successful save, local
 * or to a cloud drive named in lower case, updates mFile's name and path, fileLocation and
 * CloudItem, and clears changesWereMade. ConfirmationDialog checks that flag before any open or
 * close replaces the project. Print and preview build a PrintDocument from the active view's grid
 * or IPrintable, while the calendar prints itself.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using EltaVo;
using PrinoZa;
using TalvaDor;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using Velvario.GalraLix.Forms;
using Velvario.GalraLix.Screens;
using Velvario.GalraLix.Screens.Common;
using Velvario.GalraLix.Sources.Utils;
using Velvario.GalraLix.src.Forms;
using Velvario.GalraLix.src.Forms.ExportToExcelWizard;
using Velvario.GalraLix.src.Forms.SaveThisProject;
using Velvario.GalraLix.src.Screens.EnhancedCalendar;
using Velvario.PrintEngine;

namespace Velvario.GalraLix
{
    /// <summary>
    /// Opening, saving and closing the project, its undo history and the status bar.
    /// </summary>
    public partial class MainSolo : RibbonForm
    {
        /// <summary>
        /// Used by the open and save dialogs; the first entry lists both .xml and .mpp, the second
        /// all files.
        /// </summary>
        private const string ProjectFilesFilter = "Project files (*.xml;*.mpp)|*.xml;*.mpp|All files (*.*)|*.*";
        /// <summary>
        /// Content type sent with every cloud create and overwrite in SaveToCloud.
        /// </summary>
        private const string ProjectContentType = "application/xml";
        /// <summary>
        /// AddRecentFile trims the list to this size, so an eleventh entry pushes out the oldest.
        /// </summary>
        private const int RecentFilesCount = 10;

        /// <summary>
        /// The setter also forwards every assignment to the idle guidance helper when there is one,
        /// including the resets after open, save and close.
        /// </summary>
        public bool changesWereMade
        {
            get { return _changesWereMade; }
            set
            {
                _changesWereMade = value;
                idleUserGuidanceHelper?.SetChangesWereMade(value);
            }
        }

        #region Open

        /// <summary>
        /// Reads the project from the stream and shows it in place of the open one. filePath is
        /// the file's path on this computer (null for one from elsewhere); source tells where it
        /// came from.
        /// </summary>
        private void FileOpen(Stream stream, string fileName, MPPFile.AgileMethodologies methodology, bool isNew, string filePath = null, string source = null)
        {
            // Processes pending window messages so the form repaints before the synchronous load
            // blocks the UI thread.
            Application.DoEvents();
            Cursor = Cursors.WaitCursor;
            try
            {
                MPPFile file;
                // An encrypted file raises MPPPasswordException on this first parse and goes to
                // the password dialog.
                try
                {
                    file = new MPPFile(stream, fileName, Lang, false, GetGlobalMPP());
                }
                catch (MPPPasswordException)
                {
                    // The first parse consumed the stream, so it is rewound when it can seek;
                    // otherwise the dialog gets it at its current position.
                    if (stream.CanSeek)
                    {
                        stream.Position = 0;
                    }
                    Stream decrypted = DecryptEncryptedMppStream(stream, fileName);
                    // Null means no decryption; the return still runs the finally, and the
                    // previous project stays open because nothing has been torn down yet.
                    if (decrypted == null)
                    {
                        return;
                    }
                    file = new MPPFile(decrypted, fileName, Lang, false, GetGlobalMPP());
                }

                file.OptionsViewDate = OptionsViewDate;
                // Empty rather than null for a stream without a local path; SaveQat tests this
                // with IsNullOrEmpty to choose between saving in place and asking.
                file.ProjectPath = filePath ?? string.Empty;
                ExternalTasks.ComputeExternalDifferences(file, GetGlobalMPP);
                // The methodology is applied only to new projects and only when defined; local
                // opens pass isNew false, so opened files keep their own.
                if (isNew && methodology != MPPFile.AgileMethodologies.UNDEFINED)
                {
                    file.AgileMethodology = methodology;
                }

                // Teardown starts only now that the new file parsed, so a parse error above leaves
                // the old project in place; reports and the old file are disposed before mFile is
                // swapped.
                RemoveSplit();
                upperViewPanel.Controls.Clear();
                m_Reports?.Dispose();
                m_Reports = null;
                mFile?.Dispose();

                mFile = file;
                mppIsOpen = true;
                mLanguage = Lang.Language;
                SetRibbonControlText(fileName);
                ConstructViews(false);

                ResetDefaultFilter = true;
                // A file with a local path counts as Upload, anything else as Unknown;
                // SaveLocalFile sets Upload too and SaveToCloud the drive's type.
                fileLocation = new FileLocation { locationType = filePath != null ? FileLocation.FileLocationType.Upload : FileLocation.FileLocationType.Unknown };
                SetRibbonState(true);
                SetShowSummaryCheckboxDefaultState(mFile.ProjectHeader.ShowProjectSummaryTask);
                SetShowOutlineNumberCheckboxDefaultState(mFile.ProjectHeader.ShowOutlineNumber);
                activeView = upperView = null;
                // The subprojects found are opened every time the project is.
                foreach (SubprojectInfo info in mFile.SubProjectsInfo.Values.Cast<SubprojectInfo>().Where(info => File.Exists(info.BrowsePath)).ToList())
                {
                    OpenSubproject(info.TaskUniqueId);
                }
                SwitchToView(mFile.DefaultViewName, false, Tracking.SwitchViewTrigger.DEFAULT_VIEW);
                // A split layout is restored only when the file asks for one and names a lower
                // view; focus and the active view then go back to the upper view.
                if (mFile.WindowSplit && !string.IsNullOrEmpty(mFile.DefaultViewBottomName))
                {
                    SplitWindow();
                    SwitchToLowerView(mFile.DefaultViewBottomName);
                    activeView = upperView;
                    upperView.Focus();
                    SetRibbonStateView();
                }

                // Undo history and the changes flag are reset after all loading steps, so the
                // project starts clean whatever those steps set.
                ResetUndo();
                changesWereMade = false;
                // Only existing files opened from a local path enter the recent list.
                if (filePath != null && !isNew)
                {
                    AddRecentFile(filePath);
                }
                // The external-links form opens on its own only when the header asks for it and
                // the differences computed above include visible ones.
                if (mFile.ProjectHeader.ShowExternaLinkForm && mFile.HasVisibleDifferences())
                {
                    buttonItemProjectsLinks_Click(null, null);
                }
            }
            catch (MPXException ex)
            {
                // MPX and invalid-XML errors show a localized warning with the version in the
                // title; any other exception goes to the error dialog tagged with the source.
                HMessageBox.Show(Lang.ValueForKeyNewLine(ex.Message), ApplicationName + " [" + EltaVo.ErrorHandler.version + "]", MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
            }
            catch (ValdeTra.src.support.Exceptions.InvalidXmlException ex)
            {
                HMessageBox.Show(Lang.ValueForKeyNewLine(ex.LangKey), ApplicationName + " [" + EltaVo.ErrorHandler.version + "]", MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
            }
            catch (Exception e)
            {
                Solo.ErrorDialog(Name, "FileOpen " + source, e);
            }
            finally
            {
                // Runs on every path, including the cancelled password; UpdateStatus(0) puts the
                // status bar back to Ready.
                Cursor = Cursors.Default;
                UpdateStatus(0);
            }
        }

        /// <summary>
        /// The password dialog for an encrypted project; null when it was not decrypted.
        /// </summary>
        private Stream DecryptEncryptedMppStream(Stream stream, string fileName)
        {
            using (var password = new Password(this, fileName, stream))
            {
                password.ShowDialog(this);
                // The decrypted stream is handed back only when the dialog reports success.
                return password.decrypted ? password.decryptedStream : null;
            }
        }

        /// <summary>
        /// The Open command: a project file of this computer.
        /// </summary>
        public void Open()
        {
            OpenLocalFile();
        }

        public void OpenLocalFile()
        {
            // Unsaved changes are settled first; cancelling stops before the picker opens.
            if (!ConfirmationDialog())
            {
                return;
            }

            using (var dialog = new OpenFileDialog { Filter = ProjectFilesFilter, CheckFileExists = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The case name becomes FileOpen's source, reported if the open fails
                    // unexpectedly.
                    OpenLocalFileExclusivelyIfRequired(dialog.FileName, OpenLocalFileCase.DeviceFilepicker);
                }
            }
        }

        /// <summary>
        /// The Open from URL command: the address the URL chooser accepted (none when cancelled).
        /// </summary>
        public void OpenFromURL()
        {
            if (!ConfirmationDialog())
            {
                return;
            }

            // Cleared first, so FileOpenURL gets an empty address unless one is set while the
            // chooser is shown.
            m_URLAddress = string.Empty;
            using (var chooser = new URLChooser())
            {
                chooser.ShowDialog(this);
            }
            FileOpenURL(m_URLAddress);
        }

        /// <summary>
        /// Opens a project of this computer. While the plan is editable the file is held open, so
        /// no other program writes it meanwhile; a file another program holds opens read-only.
        /// </summary>
        private void OpenLocalFileExclusivelyIfRequired(string filePath, OpenLocalFileCase openCase)
        {
            // The lock from the previous open is released and the read-only flag cleared, so each
            // open starts unlocked.
            LockedLocalFileStream?.Dispose();
            LockedLocalFileStream = null;
            LocalFileInForcedReadOnlyMode = false;

            // A path from the recent list may be gone; the user is told and the open project
            // stays.
            if (!File.Exists(filePath))
            {
                HMessageBox.Show(Lang.ValueForKey("kFileWasMovedOrDeleted"), ApplicationName, this);
                return;
            }

            // In HPP mode the file is held open for read and write, shared for reading only, so
            // other programs can read it but not write it meanwhile.
            if (Global.HPPMode)
            {
                try
                {
                    LockedLocalFileStream = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
                }
                catch (IOException)
                {
                    // A file another process holds, or one without write permission, falls back to
                    // read-only and is still opened below through a plain read stream.
                    LocalFileInForcedReadOnlyMode = true;
                }
                catch (UnauthorizedAccessException)
                {
                    LocalFileInForcedReadOnlyMode = true;
                }
            }

            // The held stream is not disposed here, so it stays open for SaveLocalFile to write
            // back; the fallback stream closes once FileOpen returns.
            if (LockedLocalFileStream != null)
            {
                FileOpen(LockedLocalFileStream, Path.GetFileName(filePath), MPPFile.AgileMethodologies.Other, false, filePath, openCase.ToString());
            }
            else
            {
                using (Stream stream = StreamUtils.GetReadStream(filePath))
                {
                    FileOpen(stream, Path.GetFileName(filePath), MPPFile.AgileMethodologies.Other, false, filePath, openCase.ToString());
                }
            }

            // Hidden again after a normal open, since the flag was cleared at the start.
            readOnlyBar.Visible = LocalFileInForcedReadOnlyMode;
        }

        /// <summary>
        /// Opens a dashboard file (the XML the dashboard dialog saves) and builds the dashboard
        /// from the projects it lists; false when it could not be read.
        /// </summary>
        public bool FileOpenDashboard(string fileName, Stream stream = null)
        {
            // With no resolver, loading does not fetch external resources the XML refers to.
            var document = new XmlDocument { XmlResolver = null };
            try
            {
                if (stream != null)
                {
                    document.Load(stream);
                }
                else
                {
                    document.Load(fileName);
                }
            }
            catch (XmlException)
            {
                // Only malformed XML is handled here: a warning, and false to the caller.
                HMessageBox.Show(Lang.ValueForKeyNewLine("kException_InvalidFile"), ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
                return false;
            }

            var ns = new XmlNamespaceManager(document.NameTable);
            // The root's namespace is bound to prefix d, so the queries match whatever namespace
            // the file declares.
            ns.AddNamespace("d", document.DocumentElement.NamespaceURI);
            string name = document.SelectSingleNode("/d:Dashboard/d:Defaults/d:Name", ns)?.InnerText;
            // The name, or "dashboard" when missing or empty, plus ".mpp": Name "Q3" gives
            // "Q3.mpp" and project tab "Q3".
            string instanceName = (string.IsNullOrEmpty(name) ? "dashboard" : name) + ".mpp";
            string[] viewKeys = { "kView_Task_Sheet", "kView_Gantt_Chart", "kView_Tracking_Gantt", "kView_Task_Usage", "kView_Calendar", "kView_Resource_Sheet", "kView_Resource_Usage", "kView_Resource_Graph", "kView_Team_Planner", "kView_Network_Diagram" };
            // A missing or non-numeric View gives 0, and a missing DisplayProjectSummariesOnly
            // gives false.
            int.TryParse(document.SelectSingleNode("/d:Dashboard/d:Defaults/d:View", ns)?.InnerText, out int viewIndex);
            bool.TryParse(document.SelectSingleNode("/d:Dashboard/d:Defaults/d:DisplayProjectSummariesOnly", ns)?.InnerText, out bool summariesOnly);

            var mpp = new MPPFile(instanceName, 0, Global.lang, GetGlobalMPP());
            mpp.ProjectHeader.ProjectTab = instanceName.Remove(instanceName.IndexOf(".mpp"));
            mpp.IsDashboardFile = true;
            // The index is clamped into the ten keys: -3 gives the first view, 42 the last; upper
            // and lower defaults get the same view.
            mpp.DefaultViewName = mpp.DefaultViewBottomName = Lang.ValueForKey(viewKeys[Math.Max(0, Math.Min(viewIndex, viewKeys.Length - 1))]);
            mpp.WindowSplit = false;
            mpp.ProjectHeader.ShowSummaryTasks = true;
            mpp.DashboardProjects = new ValdeTra.Support.Collections.ArrayList();
            foreach (XmlNode project in document.SelectNodes("/d:Dashboard/d:Projects/d:Project", ns))
            {
                // Each project becomes one string "type:" + Type + "path:" + Path; a missing
                // element leaves its part empty.
                mpp.DashboardProjects.Add("type:" + project.SelectSingleNode("d:Type", ns)?.InnerText + "path:" + project.SelectSingleNode("d:Path", ns)?.InnerText);
            }
            mpp.DashboardColumns = new ValdeTra.Support.Collections.ArrayList();
            foreach (XmlNode column in document.SelectNodes("/d:Dashboard/d:Columns/d:Column", ns))
            {
                // Column entries that are not integers are skipped.
                if (int.TryParse(column.InnerText, out int columnId))
                {
                    mpp.DashboardColumns.Add(columnId);
                }
            }

            ConstructDashboard(mpp, mpp.mFileName, summariesOnly);
            // Success means ConstructDashboard made this instance the open project.
            return mppIsOpen && mFile == mpp;
        }

        /// <summary>
        /// The subproject of the task given is read again (after the program editing it saved it).
        /// </summary>
        public void OpenSubproject(int masterTaskUniqueId)
        {
            Task task = mFile?.getTaskByUniqueID(masterTaskUniqueId);
            // Nothing happens without an open file, a task of that id, or subproject info on it.
            if (task?.SubPrjInfo == null)
            {
                return;
            }

            // The subproject dialog is driven in code without being shown: its path box is set to
            // the stored path and its Open handler is called.
            using (var openSubproject = new OpenSubproject(mFile, task, null))
            {
                openSubproject.txtSP.Text = task.SubPrjInfo.BrowsePath;
                openSubproject.cmdOpen_Click(null, null);
            }
            // Redraws the active view so the reloaded subproject shows.
            activeView?.RefreshScreen(true, true);
        }

        /// <summary>
        /// Subproject › Computer: a new task above the focused row takes the project file chosen,
        /// read as the subprojects of a plan that opens are.
        /// </summary>
        private void InsertSubproject()
        {
            using (var dialog = new OpenFileDialog { Filter = ProjectFilesFilter, CheckFileExists = true })
            {
                // A task is inserted only after a file is chosen and only where the active view
                // has a grid; otherwise nothing changes.
                Task task = dialog.ShowDialog(this) == DialogResult.OK ? ScreenControl.GetGridControl(activeView)?.InsertSubprojectTask() : null;
                if (task == null)
                {
                    return;
                }
                mFile.ReadSubproject(task, dialog.FileName);
                OpenSubproject(task.UniqueID);
                // Switching to the same view rebuilds it with the new subproject rows.
                SwitchToView(activeView.View.Name);
            }
        }

        /// <summary>
        /// The recent list keeps the newest file first, once, and at most as many as its slots.
        /// </summary>
        private void AddRecentFile(string filePath)
        {
            // Matching is case-insensitive, so re-adding a path moves it to the front: [B, A] plus
            // "a" gives [a, B].
            recFiles.items.RemoveAll(item => string.Equals(item, filePath, StringComparison.OrdinalIgnoreCase));
            recFiles.items.Insert(0, filePath);
            if (recFiles.items.Count > RecentFilesCount)
            {
                // Trims everything past RecentFilesCount, then the options are saved and the
                // ribbon's recent list rebuilt.
                recFiles.items.RemoveRange(RecentFilesCount, recFiles.items.Count - RecentFilesCount);
            }
            recFiles.SaveOptions();
            ConstructRecentRibbon();
        }

        /// <summary>
        /// Recent entries of cloud files are kept escaped; paths of this computer as they are.
        /// </summary>
        private string GetCorrectFileName(string fileName)
        {
            // Rooted paths pass through as they are; others are unescaped, e.g. "My%20Plan.xml"
            // becomes "My Plan.xml".
            return Path.IsPathRooted(fileName) ? fileName : Uri.UnescapeDataString(fileName);
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the project where the user picks: "device" (a folder of this computer) or one of
        /// the cloud drives by its lower-case name; fileName and folder are the name and place
        /// already chosen, if any.
        /// </summary>
        public void SaveAs(string storage, string fileName = null, string folder = null)
        {
            if (!mppIsOpen)
            {
                return;
            }

            // Defaults to the current name with .xml, so "plan.mpp" is suggested as "plan.xml".
            string projectName = fileName ?? Path.GetFileNameWithoutExtension(mFile.FileName) + ".xml";
            // Only the literal "device" means this computer; any other value is looked up as a
            // cloud drive.
            if (storage == "device")
            {
                using (var dialog = new SaveFileDialog { Filter = ProjectFilesFilter, DefaultExt = "xml", FileName = projectName, InitialDirectory = folder ?? string.Empty, OverwritePrompt = true })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        SaveLocalFile(dialog.FileName);
                    }
                }
                return;
            }

            CloudStorageConsumer consumer = GetCloudConsumer(storage);
            // An unknown drive or failed sign-in ends the save without a message.
            if (consumer == null || !AuthenticateCloud(consumer, false))
            {
                return;
            }

            // With a name already chosen, a file of that name (case-insensitive) in the folder is
            // overwritten; if none exists a new one is created.
            if (fileName != null)
            {
                CloudItem existing = consumer.ListFilesInFolder(folder ?? consumer.getRootFolderId(), null)
                    .FirstOrDefault(item => !item.isFolder && string.Equals(item.Name, fileName, StringComparison.OrdinalIgnoreCase));
                SaveToCloud(storage, fileName, folder ?? consumer.getRootFolderId(), existing);
                return;
            }

            using (var picker = new Sources.Forms.CloudFilePicker(CloudOf(storage), consumer, consumer.ListFilesInFolder(consumer.getRootFolderId(), null), true))
            {
                picker.TextBoxFileName.Text = projectName;
                if (picker.ShowDialog(this) == DialogResult.OK)
                {
                    string typed = picker.TextBoxFileName.Text;
                    // A picked item keeps its name; a typed name without extension gets ".mpp"
                    // ("plan" becomes "plan.mpp"); no folder means the root.
                    SaveToCloud(storage, picker.SelectedCloudItem?.Name ?? (Path.HasExtension(typed) ? typed : typed + ".mpp"), picker.FolderId ?? consumer.getRootFolderId(), picker.SelectedCloudItem);
                }
            }
        }

        /// <summary>
        /// The quick access Save: where the project was opened from or last saved to, else where
        /// the user picks.
        /// </summary>
        public void SaveQat()
        {
            if (!mppIsOpen)
            {
                return;
            }

            // Saving in place on a drive needs both a cloud location and the item it came from;
            // the location type in lower case is the drive name SaveToCloud expects.
            if (fileLocation != null && fileLocation.IsCloud && CloudItem != null)
            {
                SaveToCloud(fileLocation.locationType.ToString().ToLowerInvariant(), CloudItem.Name, null, CloudItem);
            }
            else if (!string.IsNullOrEmpty(mFile.ProjectPath))
            {
                SaveLocalFile(mFile.ProjectPath);
            }
            else
            {
                ShowSaveThisProjectDialog(false);
            }
        }

        /// <summary>
        /// A new file is saved the first time through the save-this-project dialog (name and
        /// recent folder); true when the project was saved, or, with dontSave shown, dropped.
        /// </summary>
        private bool ShowSaveThisProjectDialog(bool showDontSave, bool backTrack = true)
        {
            // Set by whichever callback the dialog invokes; if none is invoked the result stays
            // false.
            bool canContinue = false;
            bool showBackstage;
            using (var dialog = new SaveThisProjectDialog(Path.GetFileNameWithoutExtension(mFile.FileName), showDontSave))
            {
                dialog.SaveLocalFile = path => canContinue = SaveLocalFile(path);
                dialog.SaveCloudFile = (folder, name, item) => canContinue = SaveToCloud(folder.CloudName.ToLowerInvariant(), name, folder.FolderPath, item);
                dialog.UseNormalSaveFlow = (folder, name) =>
                {
                    SaveAs(folder.IsFromCloud ? folder.CloudName.ToLowerInvariant() : "device", name, folder.FolderPath);
                    // SaveAs returns nothing, so success is read from the changes flag that a
                    // completed save clears.
                    canContinue = !changesWereMade;
                };
                dialog.DontSave = () =>
                {
                    changesWereMade = false;
                    canContinue = true;
                };
                dialog.CancelPressed = () => canContinue = false;
                dialog.ShowDialog(this);
                showBackstage = dialog.ShouldShowBackstage;
            }

            // The backstage Save As page opens only when the dialog asks and the caller allows it.
            if (showBackstage && backTrack)
            {
                ShowBackstage(superTabItemSaveAs);
            }
            return canContinue;
        }

        private bool SaveLocalFile(string filePath)
        {
            try
            {
                // Saving over the file held since opening must go through the held stream, since
                // its share mode blocks any second writer; other paths are saved by name.
                if (LockedLocalFileStream is FileStream held && string.Equals(held.Name, Path.GetFullPath(filePath), StringComparison.OrdinalIgnoreCase))
                {
                    // Truncating first means a shorter project leaves no old bytes at the end.
                    held.SetLength(0);
                    mFile.Save(held);
                    held.Flush();
                }
                else
                {
                    mFile.Save(filePath);
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // IO and access errors are shown and return false, leaving name, path and the
                // changes flag untouched.
                HMessageBox.Show(e.Message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
                return false;
            }

            // The name, path, location and recent list now point at the saved file; CloudItem is
            // cleared so SaveQat saves here next time.
            mFile.mFileName = Path.GetFileName(filePath);
            mFile.ProjectPath = filePath;
            CloudItem = null;
            fileLocation = new FileLocation { locationType = FileLocation.FileLocationType.Upload };
            SetRibbonControlText(mFile.mFileName);
            AddRecentFile(filePath);
            changesWereMade = false;
            return true;
        }

        /// <summary>
        /// Saves to the drive of that lower-case name: over the item given, else as a new file of
        /// that name in the folder.
        /// </summary>
        private bool SaveToCloud(string cloudName, string fileName, string folderId, CloudItem existing)
        {
            CloudStorageConsumer consumer = GetCloudConsumer(cloudName);
            try
            {
                using (var content = new MemoryStream())
                {
                    // The project is written to memory, then uploaded: over the given item by id,
                    // or as a new file in the folder, the root when folderId is null.
                    mFile.Save(content);
                    CloudItem = existing != null
                        ? consumer.SaveOverwriteDocument(content, existing.Id, ProjectContentType)
                        : consumer.SaveCreateDocument(content, fileName, ProjectContentType, folderId ?? consumer.getRootFolderId());
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                HMessageBox.Show(e.Message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
                return false;
            }

            // The drive's returned item names the project; the local path is emptied so SaveQat
            // saves to the cloud item next.
            mFile.mFileName = CloudItem.Name;
            mFile.ProjectPath = string.Empty;
            // The lower-case drive name is parsed back to the location type, ignoring case.
            fileLocation = new FileLocation { locationType = (FileLocation.FileLocationType)Enum.Parse(typeof(FileLocation.FileLocationType), cloudName, true) };
            // Once a save goes to Drive365 this stays true for the rest of the session.
            UserSavedInDrive365 |= consumer is Drive365Consumer;
            SetRibbonControlText(CloudItem.Name);
            changesWereMade = false;
            return true;
        }

        /// <summary>
        /// Before the open project is replaced or closed: the changes are saved or dropped as the
        /// user chooses; false when the user cancelled. backTrack: "more options" goes on to the
        /// Save As page of the backstage; afterConfirmation runs when the caller may go on.
        /// </summary>
        public bool ConfirmationDialog(IWin32Window owner = null, bool backTrack = true, Action afterConfirmation = null)
        {
            // The dialog appears only when a project is open with unsaved changes; otherwise the
            // caller goes on at once.
            bool canContinue = !mppIsOpen || !changesWereMade || ShowSaveThisProjectDialog(true, backTrack);
            if (canContinue)
            {
                afterConfirmation?.Invoke();
            }
            return canContinue;
        }

        #endregion

        #region Close

        public void menuFileClose_Click(object sender, EventArgs e)
        {
            // Close goes ahead only after the changes are settled.
            if (!ConfirmationDialog())
            {
                return;
            }

            // Views go first, then reports and the file, then the held lock, so the file on disk
            // is released for other programs.
            RemoveSplit();
            upperViewPanel.Controls.Clear();
            DisposeScreens(AllViews);
            DisposeScreens(AllLowerViews);
            activeView = upperView = lowerView = null;
            m_Reports?.Dispose();
            m_Reports = null;
            mFile?.Dispose();
            mFile = null;
            mppIsOpen = false;
            fileLocation = null;
            CloudItem = null;
            LockedLocalFileStream?.Dispose();
            LockedLocalFileStream = null;
            changesWereMade = false;
            // The title and ribbon go back to their state with no project.
            Text = ApplicationName;
            SetRibbonState(false);
        }

        #endregion

        #region Print

        /// <summary>
        /// Prints the view shown: the calendar through its page's print, the other printable views
        /// page by page on the printer the user picks.
        /// </summary>
        public void Print()
        {
            // Stops when there is no printer, or the view cannot print or has nothing to print.
            if (!CanPrintActiveView())
            {
                return;
            }

            if (activeView is SEnhancedCalendar calendar)
            {
                calendar.ShowPrintUi();
                return;
            }

            using (PrintDocument document = CreatePrintDocument())
            using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                // A null document, for a view that prints neither way, shows no dialog.
                if (document != null && dialog.ShowDialog(this) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        /// <summary>
        /// The pages of the view shown, as Print would print them.
        /// </summary>
        public void PrintPreview()
        {
            if (!CanPrintActiveView())
            {
                return;
            }

            if (activeView is SEnhancedCalendar calendar)
            {
                calendar.OpenPrintPreview();
                return;
            }

            using (PrintDocument document = CreatePrintDocument())
            using (var dialog = new PrintPreviewDialog { Document = document })
            {
                if (document != null)
                {
                    dialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Without a printer (PrinterAvailable) the user is told why (ErrPrinter).
        /// </summary>
        private bool CanPrintActiveView()
        {
            if (!PrinterAvailable)
            {
                // Only a missing printer gets a message; a view that cannot print returns false
                // silently.
                HMessageBox.Show(ErrPrinter, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning, this);
                return false;
            }
            return activeView != null && activeView.CanPrint && activeView.HasPrintData();
        }

        /// <summary>
        /// Read once at the start: the default printer's page. ErrPrinter tells why there is none.
        /// </summary>
        private void CheckPrinter()
        {
            try
            {
                // The printer counts as available when its default page size can be read;
                // InvalidPrinterException leaves the flag unset and keeps the reason.
                PrinterAvailable = new PrinterSettings().DefaultPageSettings.PaperSize != null;
            }
            catch (InvalidPrinterException e)
            {
                ErrPrinter = e.Message;
            }
        }

        /// <summary>
        /// The print job of the view shown: a grid view prints through its grid (GridControl's
        /// PrintStart, Print and PrintEnd), an IPrintable view page by page. Null for a view that
        /// prints neither way.
        /// </summary>
        private PrintDocument CreatePrintDocument()
        {
            ScreenControl view = activeView;
            // A view with a grid prints through the grid even if it is also IPrintable.
            GridControl grid = ScreenControl.GetGridControl(view);
            if (grid != null)
            {
                // Page settings and margins come from the view's own page setup.
                var gridDocument = new PrintDocument { DefaultPageSettings = view.PageSettings.GetPrinterSettings().DefaultPageSettings };
                gridDocument.DefaultPageSettings.Margins = view.PageSettings.GetMargins();
                gridDocument.BeginPrint += (sender, e) => grid.PrintStart(sender, e, view);
                gridDocument.PrintPage += grid.Print;
                gridDocument.EndPrint += grid.PrintEnd;
                return gridDocument;
            }

            if (!(view is IPrintable printable))
            {
                return null;
            }

            var document = new PrintDocument { DefaultPageSettings = printable.PageSettings };
            // Shared by the handlers and reset in BeginPrint, so each run of the document starts
            // at page 0, such as printing from the preview after it rendered.
            int page = 0;
            document.BeginPrint += (sender, e) =>
            {
                page = 0;
                printable.ResetPagesCounters();
                printable.PrintStart(document.DefaultPageSettings.PrintableArea);
            };
            document.PrintPage += (sender, e) =>
            {
                printable.PrintPage(e, page, true);
                page++;
                // With 3 pages the handler runs for pages 0, 1 and 2, then stops.
                e.HasMorePages = page < printable.NumberOfPages;
            };
            document.EndPrint += (sender, e) => printable.PrintEnd();
            return document;
        }

        #endregion

        #region Export

        /// <summary>
        /// The Excel export wizard on the workbook the user names.
        /// </summary>
        public void ExportToExcel()
        {
            // Cancelling the file name ends before the wizard opens.
            using (var dialog = new SaveFileDialog { Filter = "Excel Workbook (*.xlsx)|*.xlsx", DefaultExt = "xlsx", FileName = Path.GetFileNameWithoutExtension(mFile.FileName), OverwritePrompt = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                using (var wizard = new ExportToExcelDialog(dialog.FileName, mFile))
                {
                    wizard.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// The tasks chosen in the dialog go to the calendar application as an iCalendar file.
        /// </summary>
        public void ExportTasksToCalendar()
        {
            using (var dialog = new ExportToCalendar())
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Export PDF / Export Image: the calendar and the timeline write their page to the file
        /// chosen; the other views have no such export.
        /// </summary>
        public async void ExportView(bool pdf)
        {
            var calendar = activeView as SEnhancedCalendar;
            var timeline = (activeView as Screens.TimelineScreen.TimelineScreen)?.Controller;
            // Any view other than the calendar or timeline returns before the dialog.
            if (calendar == null && timeline == null)
            {
                return;
            }
            using (var dialog = new SaveFileDialog { Filter = pdf ? "PDF (*.pdf)|*.pdf" : "PNG (*.png)|*.png", DefaultExt = pdf ? "pdf" : "png", FileName = Path.GetFileNameWithoutExtension(mFile.FileName), OverwritePrompt = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (calendar != null)
                {
                    await (pdf ? calendar.ExportToPDF(dialog.FileName) : calendar.ExportToPNG(dialog.FileName));
                }
                else if (pdf)
                {
                    // The timeline's PDF arrives as a stream copied into the file (FileMode.Create
                    // overwrites it); its PNG arrives as bytes written in one go.
                    using (Stream stream = await timeline.ExportToPdf())
                    using (var file = new FileStream(dialog.FileName, FileMode.Create))
                    {
                        stream.CopyTo(file);
                    }
                }
                else
                {
                    File.WriteAllBytes(dialog.FileName, await timeline.ExportToPng());
                }
            }
        }

        #endregion

        #region Undo

        /// <summary>
        /// Undo and Redo both mark the project changed, redraw the active view and set the buttons
        /// from the manager's state afterwards.
        /// </summary>
        public void Undo()
        {
            if (mFile == null || !mFile.undoManager.CanUndo)
            {
                return;
            }
            mFile.undoManager.Undo();
            changesWereMade = true;
            activeView?.RefreshScreen(true, true);
            SetUndoRedoEnable(mFile.undoManager.CanUndo, mFile.undoManager.CanRedo);
        }

        public void Redo()
        {
            if (mFile == null || !mFile.undoManager.CanRedo)
            {
                return;
            }
            mFile.undoManager.Redo();
            changesWereMade = true;
            activeView?.RefreshScreen(true, true);
            SetUndoRedoEnable(mFile.undoManager.CanUndo, mFile.undoManager.CanRedo);
        }

        /// <summary>
        /// The quick access and ribbon buttons are kept in step.
        /// </summary>
        public void SetUndoRedoEnable(bool canUndo, bool canRedo)
        {
            buttonItemQatUndo.Enabled = canUndo;
            buttonItemUndo.Enabled = canUndo;
            buttonItemQatRedo.Enabled = canRedo;
            buttonItemRedo.Enabled = canRedo;
        }

        #endregion

        #region Status bar

        public void UpdateStatus(int value)
        {
            UpdateStatus(value, null, null);
        }

        /// <summary>
        /// The status bar during a load: the progress bar with the loading text while it runs,
        /// the loaded text when it reaches 100; 0 clears it.
        /// </summary>
        public void UpdateStatus(int value, string loadingText, string loadedText)
        {
            // The bar shows only strictly between 0 and 100; at 50 the loading text shows, or the
            // old text stays when it is null.
            progressBarStatus.Visible = value > 0 && value < 100;
            if (value <= 0)
            {
                labelStatus.Text = GetRibbonText("kStatus_Ready");
            }
            else if (value < 100)
            {
                labelStatus.Text = loadingText ?? labelStatus.Text;
            }
            else
            {
                // 100 or more hides the bar and shows the loaded text, or Ready when there is
                // none.
                labelStatus.Text = loadedText ?? GetRibbonText("kStatus_Ready");
            }
            // Repaints at once, so changes show even while a synchronous load holds the UI thread.
            barStatus.Refresh();
        }

        #endregion
    }
}
