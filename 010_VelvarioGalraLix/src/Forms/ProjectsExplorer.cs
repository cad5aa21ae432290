/*
 * A borderless dialog that hosts a ProjectsExplorerControl for browsing one cloud storage provider
 * in either open or save mode. The constructor stores the mode settings, builds the controls and
 * subscribes to the control's ContentLoaded event; when the form is shown, the control loads its
 * contents while a worker task fetches the user name and marshals the title and user labels back
 * to the UI thread. The title bar and its two labels share one set of drag handlers that move the
 * window. Signing out runs on a background task, may ask to close the current file first, and then
 * closes this dialog with Abort before reopening the matching provider's picker or, in save mode,
 * Save As.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using PrinoZa.CloudUtils;
using PrinoZa;
using Velvario.GalraLix.src.Controls.ProjectsExplorer;
using PrinoZa.GraphClient.Utils;
using ValdeTra.src.support.Tracking;
using ValdeTra.Mpp;
using Task = System.Threading.Tasks.Task;

namespace Velvario.GalraLix.src.Forms
{
    public partial class ProjectsExplorer : Form
    {
        #region Fields

        private readonly CloudStorage _cloudType;
        private readonly CloudStorageConsumer _consumer = null;
        private readonly FileExtensions? _ext = null;
        private readonly Color HighlightBackColor = Color.FromArgb(233, 244, 232);
        private readonly Color SelectedBackColor = Color.FromArgb(162, 211, 160);
        private readonly Color NeutralBackColor = Color.White;
        internal CloudItem SelectedFile = null;
        internal string SaveFolderId = null;
        internal string SaveFileName = null;
        private string _username;
        private readonly bool _saveMode;
        private Point _start_point = new Point(0, 0);
        private readonly bool _dashboardSubprojectMode = false;
        private readonly bool _dashboardConfigMode = false;
        private string SaveTo;
        private string OpenFrom;

        /// <summary>
        /// Read only on the control's first ContentLoaded, so it must be set before the form is
        /// shown to have any effect.
        /// </summary>
        public string OpeningFolderId;

        #endregion Fields

        #region Constructor

        public ProjectsExplorer(CloudStorage cloudType, CloudStorageConsumer consumer, FileExtensions? ext = null, bool saveMode = false, bool dashboardConfigMode = false, bool dashboardSubprojectMode = false)
        {
            _cloudType = cloudType;
            _consumer = consumer;
            _saveMode = saveMode;
            _dashboardConfigMode = dashboardConfigMode;
            _dashboardSubprojectMode = dashboardSubprojectMode;
            _ext = ext;
            // The fields above must be assigned before this call, because InitializeComponent
            // passes _cloudType, _consumer, _ext and the three mode flags to the
            // ProjectsExplorerControl constructor; assigning them later would hand the control
            // default values.
            InitializeComponent();
            TranslateLabels();
            projectsExplorerPanel.ContentLoaded += ProjectsExplorerPanel_ContentLoaded;
        }

        #endregion Constructor

        private void ProjectsExplorerPanel_ContentLoaded(object sender, ProjectsExplorerControl.ContentLoadedArgs e)
        {
            // Runs only on the first load and only when a folder id was given; the control enters
            // that folder and then its nav bar is disabled.
            if (e.IsFirstTime && !string.IsNullOrEmpty(OpeningFolderId))
            {
                projectsExplorerPanel.EnterFolder(OpeningFolderId);
                projectsExplorerPanel.DisableNavBar();
            }
        }

        #region Events

        private void LinkLabelSignOut_Click(object sender, EventArgs e)
        {
            // A mouse click other than the left button is ignored; activation that carries plain
            // EventArgs, such as from the keyboard, still proceeds.
            if (e is MouseEventArgs && (e as MouseEventArgs).Button != MouseButtons.Left)
            {
                return;
            }

            Task.Run(() =>
            {
                // Starts as the save-mode flag and is cleared if the user agrees to close the
                // current file, so Save As is not relaunched in that case. The picker name is
                // captured now, before SignOut.
                bool relaunchAfterSaveModeSignOut = _saveMode;
                string cloudLowerName = _consumer?.PickerName?.ToLower();
                bool canContinue = false;
                // Invoke is synchronous, so canContinue has its final value by the check below;
                // the confirmation dialog must run on the UI thread.
                if (!Global.app.mFile.IsEmptyFile || Global.app.HeaderNeedsSave)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (Global.app.ConfirmationDialog(this, backTrack: false))
                        {
                            // In HPP mode the open file is replaced by a new Agile7 file instead
                            // of being closed.
                            if (Global.HPPMode)
                            {
                                Global.app.FileNew(MPPFile.AgileMethodologies.Agile7);
                            }
                            else
                            {
                                Global.app.menuFileClose_Click(null, null);
                            }

                            relaunchAfterSaveModeSignOut = false;
                            canContinue = true;
                        }
                    }));
                }
                else
                {
                    canContinue = true;
                }

                if (!canContinue)
                {
                    return;
                }
                _consumer.SignOut();

                string url = PrinoZa.GraphClient.Utils.AuthenticationHelper.GetLogoutURL(null);
                this.Invoke(new Action(() =>
                {
                    // A hidden browser visits the logout URL and disposes itself once that
                    // document completes.
                    System.Windows.Forms.WebBrowser exitBroser = new WebBrowser() { ScriptErrorsSuppressed = true };
                    exitBroser.DocumentCompleted += (s, args) => exitBroser.Dispose();
                    exitBroser.Navigate(url);

                    // The Projects Explorer is closed before reopening, so in save mode the user will see a dialog to choose a new cloud provider.
                    this.Hide();
                    // Abort marks this close as a sign-out, unlike the close button, which calls
                    // Close without setting a result.
                    this.DialogResult = DialogResult.Abort;
                    this.Close();

                    if (!_saveMode)
                    {
                        // Provider values not listed here reopen nothing.
                        switch (_cloudType)
                        {
                            case CloudStorage.Onedrive:
                            case CloudStorage.OnedriveBusiness:
                                Global.app.OpenFromOneDrive(null, null);
                                break;
                            case CloudStorage.Box:
                                Global.app.OpenFromBox(null, null);
                                break;
                            case CloudStorage.Dropbox:
                                Global.app.OpenFromDropbox(null, null);
                                break;
                            case CloudStorage.Sharepoint:
                                Global.app.OpenFromSharepoint(null, null);
                                break;
                            case CloudStorage.BaseCamp:
                                Global.app.OpenFromBaseCamp(null, null);
                                break;
                            case CloudStorage.Advanced365:
                                Global.app.OpenFromProjectOnline(null, null);
                                break;
                        }
                    }
                    else
                    {
                        if (relaunchAfterSaveModeSignOut)
                        {
                            // Reopens Save As for the provider whose lowercased picker name was
                            // captured before sign-out.
                            Global.app.SaveAs(cloudLowerName, null);
                        }
                    }
                }));
            });
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            if (e is MouseEventArgs && (e as MouseEventArgs).Button != MouseButtons.Left)
            {
                return;
            }

            btnIconXClose.BackColor = SelectedBackColor;
            Close();
        }

        private void BtnClose_MouseEnter(object sender, EventArgs e)
        {
            btnIconXClose.BackColor = HighlightBackColor;
        }

        private void BtnClose_MouseLeave(object sender, EventArgs e)
        {
            btnIconXClose.BackColor = NeutralBackColor;
        }

        /// <summary>
        /// Shared by all four TopElement handlers; set only by a left-button MouseDown.
        /// </summary>
        private bool _dragging = false;

        private void TopElement_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            _dragging = true;

            // The press point is kept so the window moves by the cursor's offset from it.
            _start_point = new Point(e.X, e.Y);
        }

        private void TopElement_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragging)
            {
                Point p = PointToScreen(e.Location);
                // The new location is the cursor's screen point minus the press point: a press at
                // (100,10) and a cursor at screen (600,300) place the window at (500,290).
                Location = new Point(p.X - this._start_point.X, p.Y - this._start_point.Y);
            }
        }

        private void TopElement_MouseUp(object sender, MouseEventArgs e)
        {
            _dragging = false;
        }

        private void TopElement_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Losing mouse capture also ends the drag, so a later move without a button held does
            // not move the window.
            _dragging = false;
        }

        #endregion Events

        #region Helpers

        private void TranslateLabels()
        {
            // With no app or language object the three texts become null.
            var lang = Global.app?.Lang;

            OpenFrom = lang?.ValueForKey("kProjectsExplorer_OpenFrom");
            SaveTo = lang?.ValueForKey("kProjectsExplorer_SaveTo");
            linkLabelSignOut.Text = lang?.ValueForKey("kUPS_SignOut");
        }

        /// <summary>
        /// Falls back to the English default when no translation is available.
        /// </summary>
        internal string PreferredName = Global.app?.Lang?.ValueForKey("kProjectsExplorer_ProjectNameMPP") ?? "Project Name.mpp";

        public string FolderName
        {
            get
            {
                // Returns an empty string before the panel exists instead of throwing.
                if (projectsExplorerPanel != null)
                {
                    return projectsExplorerPanel.FolderName;
                }
                else
                    return string.Empty;
            }

        }

        #endregion Helpers

        #region Override
        private void ProjectsExplorer_Shown(object sender, EventArgs e)
        {
            // Contents are shown right away; the user lookup below runs off the UI thread so it
            // cannot block the form.
            projectsExplorerPanel.DisplayNewContentsAndSetStates();
            Task.Run(() =>
            {
                var user = _consumer.GetUser();
                _username = user?.Name ?? user?.email;

                // For a Drive365Consumer whose subscription is in an organization, the
                // organization name replaces the user's name.
                if (_consumer is Drive365Consumer && Global.UPSEngine.SubscriptionResponse != null && Global.UPSEngine.SubscriptionResponse.IsInAnOrganization)
                {
                    _username = Global.UPSEngine.SubscriptionResponse.OrganizationName;
                }
                // A null name becomes an empty string so the label never receives null.
                _username = !string.IsNullOrEmpty(_username) ? _username : "";
                this.Invoke(new Action(() =>
                {
                    // A ProjectConsumer uses the translated project server label; any other
                    // consumer uses its picker name, prefixed with SaveTo or OpenFrom by mode.
                    var cloudName = _consumer is ProjectConsumer ? Global.lang.ValueForKey("kFile_ProjectServer") : _consumer.PickerName;
                    labelTitle.Text = _saveMode ? SaveTo + " " + cloudName : OpenFrom + " " + cloudName;
                    labelUsername.Text = _username;
                }));
            });

            Tracking.Track_DialogOpened(GetType().Name);
        }
        #endregion
    }
}
