/*
 * Lists one cloud account's folders and files as a tile grid or a list, lets the user move into
 * and back out of folders, and returns either a file to open or a target name to save under. The
 * constructor sets up the account first, then builds the controls, then narrows the accepted
 * extensions, then renders the first item list. Each later move fetches a folder's items through
 * the consumer, clears the panel and renders again. Folder position is kept as a stack of folder
 * ids plus a backslash-joined path string, and the picked item and highlighted control are reset
 * on every folder change. Results leave through DialogResult, SelectedCloudItem, FolderId and
 * TextBoxFileName, and in open mode also through Global.app.CloudItem.
 */
namespace Velvario.GalraLix.Sources.Forms
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Globalization;

    using ValdeTra.Support;
    using ValdeTra.src.support.Tracking;

    using PrinoZa;

    public class CloudFilePicker : Form
    {
        /// <summary>
        /// Kinds of storage the picker serves; InitializeComponent and the sign-out handler switch
        /// on the enum member's name, so renaming a member changes which icon it shows and which
        /// reopen call it gets.
        /// </summary>
        public enum CloudStorage
        {
            Box,
            Dropbox,
            OneDrive,
            GoogleDrive,
            SharePoint,
            BaseCamp,
            Drive365,
            ProjectOnline
        }

        /// <summary>
        /// Tag values of the two layout icons; ListFoldersAndProjects reads the selected icon's Tag
        /// to choose between a five-column tile grid and a one-column list.
        /// </summary>
        public enum PickerLayout
        {
            Grid,
            List
        }

        private CloudStorage _cloudType;  // to store the type of Cloud from the CLoudStorage
        private CloudStorageConsumer _consumer;
        private string _username;

        private ComboBoxTouch _extensionDropdown;

        /// <summary>
        /// The highlighted layout icon; its Tag holds the PickerLayout used for rendering, so it
        /// must be set before any listing runs.
        /// </summary>
        private Control _selectedLayout;
        /// <summary>
        /// Highlighted file control: the picture box in grid mode, the name label in list mode;
        /// null when nothing is picked.
        /// </summary>
        private Control _selectedFile;
        private string _rootFolder = "";
        /// <summary>
        /// Root id followed by "\name" for each opened folder, e.g. "r\A\B"; a ".." entry is shown
        /// only while this differs from the root id.
        /// </summary>
        private string  _breadCrumbsText = "";

        /// <summary>
        /// Id of the folder on screen, kept equal to the top of _foldersBreadcrumbs.
        /// </summary>
        public string FolderId;

        /// <summary>
        /// Folder ids from root at the bottom to the current folder on top; the root is pushed once
        /// at setup and ".." pops one level.
        /// </summary>
        private readonly Stack<string> _foldersBreadcrumbs = new Stack<string>();

        private readonly string[] _saveExtensions = new[] { ".mpp", ".mpx" };
        private readonly string[] _readExtensions = new[] { ".mpp", ".mpx", ".xml" };
        private readonly string[] _justXmlExtension = new[] { ".xml" };
        /// <summary>
        /// Extension filter handed to every ListFilesInFolder call.
        /// </summary>
        private string[] _allowedExtensions;

        private Button _cmdCancel;
        private Button _cmdOpen;
        private Button _cmdSave;

        private GroupBox _separator1;
        private GroupBox _separator2;

        private Panel _container;

        private Label _lblUsername;
        private PictureBox _cloudIcon;
        private LinkLabel _linkLabelLogOut;

        private Container components;

        public string CloudType => _consumer.pickerName;

        public TextBox TextBoxFileName;
        /// <summary>
        /// Set only by a mouse click in the file-name box; while it is false, text changes never
        /// drop the current selection, so code can fill the box without undoing the pick.
        /// </summary>
        private bool _fileNameChangedByUser;

        private readonly bool _saveMode;
        /// <summary>
        /// Picked item on close; in save mode null means a new file named by TextBoxFileName, and
        /// non-null means overwriting that item.
        /// </summary>
        public CloudItem SelectedCloudItem;
        public bool DashboardSubprojectMode;
        public bool DashboardConfigMode;

        /// <summary>
        /// Open-mode constructor, _saveMode stays false. The order matters: the consumer must be
        /// set before InitializeComponent reads CloudType and _username, and the controls must
        /// exist before SetAllowedExtensions fills the dropdown and the listing reads the selected
        /// layout.
        /// </summary>
        public CloudFilePicker(CloudStorage cloudName, CloudStorageConsumer consumer, List<CloudItem> list)
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            SetCloudStorageConsumer(cloudName, consumer);
            InitializeComponent();
            SetAllowedExtensions();
            ListFoldersAndProjects(list);
        }

        /// <summary>
        /// Same sequence as the open-mode constructor, with the save flag stored first so that
        /// InitializeComponent adds the save controls instead of the Open button.
        /// </summary>
        public CloudFilePicker(CloudStorage cloudName, CloudStorageConsumer consumer, List<CloudItem> list, bool saveMode)
        {
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            _saveMode = saveMode;
            SetCloudStorageConsumer(cloudName, consumer);
            InitializeComponent();
            SetAllowedExtensions();
            ListFoldersAndProjects(list);
        }

        /// <summary>
        /// Internal so callers can run it again after setting the public Dashboard flags, since the
        /// constructors run it while both are still false. Save mode is checked first: a save in
        /// config mode allows only .xml and any other save allows .mpp and .mpx; when opening,
        /// subproject mode allows .mpp and .mpx, config mode only .xml, and otherwise all three.
        /// </summary>
        internal void SetAllowedExtensions()
        {
            if(_saveMode)
            {
                if(DashboardConfigMode)
                {
                    _allowedExtensions = _justXmlExtension;
                }
                else
                {
                    _allowedExtensions = _saveExtensions;
                    
                }
                
                // Only save mode rebuilds the dropdown, which then holds the filter's extensions
                // with the first one selected.
                _extensionDropdown.Items.Clear();
                _extensionDropdown.Items.AddRange(_allowedExtensions);
                _extensionDropdown.SelectedIndex = 0;
            }
            else if(DashboardSubprojectMode)
            {
                _allowedExtensions = _saveExtensions;
            }
            else if(DashboardConfigMode)
            {
                _allowedExtensions = _justXmlExtension;
            }
            else
            {
                _allowedExtensions = _readExtensions;
            }
        }

        /// <summary>
        /// Ignored outside save mode. Setting the text fires TextChanged, but the user-edit flag is
        /// false at this point, so the selection stays as it is.
        /// </summary>
        internal void PrefillPreferredName(string name)
        {
            if (!_saveMode)
            {
                return;
            }
            TextBoxFileName.Text = name;
        }

        /// <summary>
        /// Renders the given items into the panel in the current layout; callers clear the panel
        /// first with ClearControls. The list passed in is changed in place, because a ".." entry
        /// may be inserted and the whole list is sorted.
        /// </summary>
        private void ListFoldersAndProjects(List<CloudItem> list)
        {
            SuspendLayout();

            // Offers a way up only below the root; the ".." item has no Id and pictureBox_Click
            // recognises it by name.
            if (_breadCrumbsText != _rootFolder)
            {
                var parentFolder = new CloudItem { isFolder = true, Name = ".." };
                list.Insert(0, parentFolder);
            }

            // Folders first, then by name with string.Compare; e.g. [b.mpp, folder Zeta, a.mpp]
            // becomes [Zeta, a.mpp, b.mpp].
            list.Sort((x, y) => x.isFolder == y.isFolder ? string.Compare(x.Name, y.Name) : x.isFolder ? -1 : 1);
            
            //count to change folder in different rows
            var count = 0;

            // Needs _selectedLayout set; ChangeLayout sets it at the end of InitializeComponent.
            switch ((PickerLayout)_selectedLayout.Tag)
            {
                case PickerLayout.Grid:

                    foreach (var item in list)
                    {
                        var pictureBox = new System.Windows.Forms.PictureBox();
                        ((System.ComponentModel.ISupportInitialize)(pictureBox)).BeginInit();

                        Image icon;
                        if (item.isFolder)
                        {
                            icon = Properties.Resources.folderIcon;
                            pictureBox.Size = new Size(100, 100);
                        }
                        else
                        {
                            icon = Properties.Resources.mppIcon;
                            pictureBox.Size = new Size(96, 96);
                        }

                        pictureBox.Image = icon;

                        pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                        // Five tiles per row, 150 px apart: item 7 lands in column 2, row 1, so px
                        // = 50 + 2*150 = 350 and py = 1*150 + 10 = 160.
                        int px = 50 + count % 5 * 150; //new position/5 
                        int py = count / 5 * 150 + 10; //new position/5 
                        pictureBox.Location = new Point(px, py);
                        pictureBox.Name = "pb";
                        pictureBox.Tag = item;
                        pictureBox.Click += pictureBox_Click;
                        pictureBox.MouseEnter += pictureBox_MouseEnter;
                        pictureBox.MouseLeave += pictureBox_MouseLeave;
                        pictureBox.TabIndex = count;

                        ((System.ComponentModel.ISupportInitialize)(pictureBox)).EndInit();

                        var nameLabel = new Label();
                        nameLabel.Text = item.Name;
                        nameLabel.ForeColor = Color.Black;

                        // In save mode the caption carries the item, because _cmdSave_Click finds
                        // an existing file by matching label text and then reads its Tag.
                        if (_saveMode)
                        {
                            nameLabel.Tag = item;
                        }
                        nameLabel.Size = new Size(140, 24);
                        // The 140-wide caption starts 20 px left of the 100-wide tile so it sits
                        // centred under it, 100 px below the tile's top.
                        nameLabel.Location = new Point(px - 20, py + 100); //x = x-20
                        nameLabel.AutoSize = false;
                        nameLabel.TextAlign = ContentAlignment.MiddleCenter;

                        // A delete mark on each tile, shown only for the Drive365 consumer in the
                        // automated cloud work license mode; it is a child of the tile, so its
                        // handler reads the item from Parent.Tag.
                        if (_consumer is Drive365Consumer && Global.License.Mode == ValdeTra.Support.License.LicenseModel.ModeEnum.AutomatedCloudWork)
                        {
                            var deleteLabel = new Label
                            {
                                Text = "x",
                                Font = new Font("Arial", 14, FontStyle.Bold),
                                BackColor = Color.Transparent,
                                ForeColor = Color.Gray,
                                Size = new Size(24, 24),
                                Parent = pictureBox,
                                Location = new Point(78, 0)
                            };
                            deleteLabel.Click += deleteLabel_Click;
                            deleteLabel.MouseEnter += deleteLabel_MouseEnter;
                            deleteLabel.MouseLeave += deleteLabel_MouseLeave;
                        }

                        _container.Controls.Add(pictureBox);
                        _container.Controls.Add(nameLabel);

                        count++;
                    }
                    break;

                case PickerLayout.List:
                    // List rows start 30 px down and are 40 px apart: item 3 sits at py = 30 +
                    // 3*40 = 150.
                    var iterator = 30;

                    foreach (var item in list)
                    {
                        var picture = new PictureBox();

                        ((System.ComponentModel.ISupportInitialize)(picture)).BeginInit();

                        Image icon;
                        if (item.isFolder)
                        {
                            icon = Properties.Resources.folderIcon;
                            picture.Size = new Size(36, 32);
                        }
                        else
                        {
                            icon = Properties.Resources.mppIconSmall;
                            picture.Size = new Size(32, 32);
                        }
                        picture.Image = icon;
                        picture.SizeMode = PictureBoxSizeMode.Zoom;
                        int px = 50;
                        int py = iterator + (count * 40);
                        picture.Location = new Point(px, py);
                        picture.Name = "pb";
                        picture.Tag = item;
                        picture.TabIndex = count;


                        ((System.ComponentModel.ISupportInitialize)(picture)).EndInit();

                        var nameLabel = new Label();
                        nameLabel.Text = item.Name;
                        nameLabel.Font = new Font(nameLabel.Font, FontStyle.Bold);
                        nameLabel.Font = new Font(nameLabel.Font.FontFamily, 11);
                        nameLabel.Size = new Size(600, 32);
                        nameLabel.Location = new Point(85, py);
                        nameLabel.AutoSize = false;
                        nameLabel.AutoEllipsis = true;
                        nameLabel.TextAlign = ContentAlignment.MiddleLeft;
                        // In list mode the label, not the icon, carries the item and the click, so
                        // the label is what gets highlighted.
                        nameLabel.Tag = item;
                        nameLabel.Click += pictureBox_Click;
                        nameLabel.MouseEnter += pictureBox_MouseEnter;
                        nameLabel.MouseLeave += pictureBox_MouseLeave;

                        _container.Controls.Add(picture);
                        _container.Controls.Add(nameLabel);

                        count++;
                    }

                    break;
            }

            // Reapplies the translated captions after every render.
            SetLanguage(true);

            ResumeLayout();
        }

        // This function deletes a project in Drive365 when you click on the delete label
        private void deleteLabel_Click(object sender, EventArgs e)
        {
            // The mark sits inside the tile, so the item comes from the parent's Tag.
            var item = (CloudItem)((Control)sender).Parent.Tag;

            if (_consumer is Drive365Consumer)
            {
                var consumer = (Drive365Consumer)_consumer;

                string text = string.Format(Global.lang.ValueForKey("kDrive365_DeleteFilePrompt"), item.Name);

                // On Yes the file is deleted and the current folder is fetched and rendered again;
                // on No nothing changes.
                if (MessageBox.Show(this, text, Global.app.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    consumer.DeleteFile(item);

                    List<CloudItem> list = _consumer.ListFilesInFolder(FolderId, _allowedExtensions);
                    ClearControls();
                    ListFoldersAndProjects(list);
                }
            }
        }

        /// <summary>
        /// Captions are replaced when ByPass is true or the language is not "En". The open title is
        /// the open-from text, the picker name and the choose-document text; the save title is the
        /// picker name and the save-as text after MPPUtility.RemoveAmp.
        /// </summary>
        public void SetLanguage(bool ByPass)
        {
            if (ByPass || (!ByPass && Global.Language != "En"))
            {
                // if save mode use the cloudtype value instead.
                this.Text = !_saveMode ? String.Format("{0} {1} - {2}", Global.lang.FENVEVEXDictionary["kOpenFrom"], CloudType, Global.lang.FENVEVEXDictionary["kChooseDocument"])
                                        : String.Format("{0} - {1}", CloudType, ValdeTra.Mpp.MPPUtility.RemoveAmp(Global.lang.FENVEVEXDictionary["kFile_SaveAs"].ToString()));

                //Buttons
                _cmdOpen.Text = Global.lang.FENVEVEXDictionary["kFile_Open"].ToString();
                _cmdSave.Text = Global.lang.FENVEVEXDictionary["kFile_Save"].ToString();
                _cmdCancel.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();

                _linkLabelLogOut.Text = Global.lang.FENVEVEXDictionary["kSignOut"].ToString();
            }
        }

        #region Form events

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Click handler of the two layout icons. InitializeComponent calls it with a null sender,
        /// which only highlights the grid icon and returns without listing. A real click moves the
        /// highlight when the other icon is chosen, then fetches the current folder again in the
        /// chosen layout, even when the same icon is clicked again.
        /// </summary>
        private void ChangeLayout(object sender, EventArgs eventArgs)
        {
            if (sender == null) // if is not an event select gridIcon
            {
                var icon = Controls.Find("gridIcon", true);
                if (icon.Length != 0)
                {
                    icon[0].BackColor = Color.LightBlue;
                    _selectedLayout = icon[0];
                }
                return;
            }
            else if (sender != _selectedLayout)
            {
                var name = ((PickerLayout)(((Control)sender).Tag)) == PickerLayout.Grid ? "gridIcon" : "listIcon";
                var icon = Controls.Find(name, true);
                if (icon.Length != 0)
                {
                    _selectedLayout.BackColor = Color.Transparent;
                    icon[0].BackColor = Color.LightBlue;
                    _selectedLayout = icon[0];
                }
            }
            ClearControls();
            // Peek gives the current folder id, the same value as FolderId.
            ListFoldersAndProjects(_consumer.ListFilesInFolder(_foldersBreadcrumbs.Peek(), _allowedExtensions));
        }

        #endregion Form events

        #region private methods

        /// <summary>
        /// Must run before InitializeComponent, which reads CloudType and _username. The root id
        /// also becomes the starting FolderId, the first stack entry and the starting breadcrumb
        /// text, so moving up stops at that same id.
        /// </summary>
        private void SetCloudStorageConsumer(CloudStorage cloudName, CloudStorageConsumer consumer)
        {
            _cloudType = cloudName;
            _consumer = consumer;
            
            _rootFolder = FolderId = consumer is Drive365Consumer ?
                // HW-676 : Use organization folder as root folder so that multiple orgs will be rendered when user is in an org
                Global.UPSEngine.SubscriptionResponse.Drive365OrganizationFolderId 
                : consumer.getRootFolderId();

            _foldersBreadcrumbs.Push(_rootFolder);
            _breadCrumbsText = _rootFolder;

            var userdata = _consumer.GetUser();
            // Falls back to the email only when Name is null; an empty Name is kept, and the label
            // then shows nothing.
            _username = userdata.Name ?? userdata.email;

            // HW-676 : Use organization name when the user belongs to an organization
            if (consumer is Drive365Consumer && Global.UPSEngine.SubscriptionResponse.IsInAnOrganization)
            {
                _username = Global.UPSEngine.SubscriptionResponse.OrganizationName;
            }
        }

        /// <summary>
        /// Empties the panel and resets all picking state. The children are copied out first so the
        /// collection can be cleared, each child then disposed except those named gridIcon or
        /// listIcon, and the surviving ones added back.
        /// </summary>
        private void ClearControls()
        {
            var keep = new System.Collections.ArrayList();
            keep.AddRange(_container.Controls);

            _container.Controls.Clear();

            foreach (Control control in keep)
            {
                if (control.Name != "gridIcon" && control.Name != "listIcon")
                {
                    control.Dispose();
                }
            }

            // Restore the icons list layout
            foreach (Control control in keep)
            {
                if (!control.IsDisposed)
                {
                    _container.Controls.Add(control);
                }
            }

            keep = null;
            SelectedCloudItem = null;

            // Reset controls when directory is changed
            _selectedFile = null;
            // The flag is cleared before the text is blanked, so the TextChanged handler returns
            // at once.
            _fileNameChangedByUser = false;
            TextBoxFileName.Text = "";
        }

        #endregion private methods

        #region component initialization

        /// <summary>
        /// Builds every control; _saveMode decides whether the Save button, file-name box and
        /// extension dropdown or the Open button are added, and ChangeLayout runs last because it
        /// finds the layout icons by name. Sign-out first asks to close the open document when it
        /// lives on this same cloud kind, and stops if declined. Otherwise it loads the log-out
        /// endpoint in a hidden browser that is disposed on completion and closes the dialog with
        /// Abort. In open mode it then calls the matching OpenFrom method for the kinds listed; in
        /// save mode it restarts Save As unless the document was just closed.
        /// </summary>
        private void InitializeComponent()
        {
            _container = new System.Windows.Forms.Panel();
            _linkLabelLogOut = new LinkLabel();
            _lblUsername = new System.Windows.Forms.Label();
            _cloudIcon = new PictureBox();
            _separator1 = new GroupBox();
            _separator2 = new GroupBox();
            _cmdCancel = new Button();
            _cmdOpen = new Button();
            _cmdSave = new Button();
            TextBoxFileName = new TextBox();
            _extensionDropdown = new ComboBoxTouch();

            SuspendLayout();
            _container.SuspendLayout();


            //
            // _linkLabelLogOut
            //
            _linkLabelLogOut.Location = new System.Drawing.Point(5, 10);
            _linkLabelLogOut.Text = "Sign out";
            _linkLabelLogOut.Name = "_linkLabelLogOut";
            _linkLabelLogOut.MaximumSize = new System.Drawing.Size(60, 46);
            _linkLabelLogOut.Size = new System.Drawing.Size(60, 20);
            _linkLabelLogOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            _lblUsername.Font = new System.Drawing.Font("Arial", 11F);
            _linkLabelLogOut.ForeColor = System.Drawing.Color.Blue;
            _linkLabelLogOut.TabIndex = 0;
            _linkLabelLogOut.Click += (o, e) =>
            {
                bool cloudSwitch = false;
                bool notSaved = true;
                if (Global.app.fileLocation != null && Global.app.fileLocation.locationType.ToString() == _cloudType.ToString())
                {
                    if (Global.app.ConfirmationDialog())
                    {
                        Global.app.menuFileClose_Click(null, null);
                        notSaved = false;
                        cloudSwitch = true;
                    }
                }
                else
                {
                    cloudSwitch = true;
                }
                if (cloudSwitch)
                {
                    string logOutEndpoint = _consumer.GetLogOutEndpoint();

                    WebBrowser webBrowser = new WebBrowser
                    {
                        ScriptErrorsSuppressed = true
                    };
                    webBrowser.DocumentCompleted += (bs, be) => webBrowser.Dispose();
                    webBrowser.Navigate(logOutEndpoint);
                    this.Hide();
                    this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                    this.Close();

                    if (_consumer is Drive365Consumer)
                    {
                        ((Drive365Consumer)_consumer).SignOut();
                    }

                    if (!_saveMode)
                    {
                        switch (_cloudType.ToString())
                        {
                            case "SharePoint":
                                Global.app.OpenFromSharepoint(null, null, null);
                                break;
                            case "BaseCamp":
                                Global.app.OpenFromBaseCamp(null, null, null);
                                break;
                            case "Drive365":
                                Global.app.OpenFromDrive365(null, null, null, false);
                                break;
                            case "GoogleDrive":
                                Global.app.OpenFromGoogleDrive(null, null, null);
                                break;
                            case "OneDrive":
                                Global.app.OpenFromOneDrive(null, null, null);
                                break;
                            case "Box":
                                Global.app.OpenFromBox(null, null, null);
                                break;
                            case "Dropbox":
                                Global.app.OpenFromDropbox(null, null, null);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        if (notSaved)
                        {
                            Global.app.SaveAs(_cloudType.ToString().ToLowerInvariant());
                        }
                    }
                    
                }
            };


            //
            // _lblUsername
            //
            if (!String.IsNullOrEmpty(_username))
            {
                _lblUsername.Text = _username;
            }
            else
            {
                _lblUsername.Text = "";
            }
            _lblUsername.Location = new System.Drawing.Point(106, 10);
            _lblUsername.Size = new System.Drawing.Size(100, 24);
            _lblUsername.Name = "_lblUsername";
            _lblUsername.AutoSize = true;
            _lblUsername.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            _lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


            //
            // _cloudIcon
            //
            _cloudIcon.Location = new System.Drawing.Point(70, 4);
            _cloudIcon.Size = new System.Drawing.Size(32, 32);
            _cloudIcon.Name = "_cloudIcon";
            _cloudIcon.AutoSize = true;


            //
            // _separator1
            //
            _separator1.Location = new Point(16, 42);
            _separator1.Size = new Size(766, 2);
            _separator1.BackColor = Color.LightBlue;

            //
            // _container
            //
            _container.AutoScroll = true;
            _container.Location = new Point(0, 44);
            _container.Anchor = (AnchorStyles.Top);
            _container.Size = new Size(800, 460);
            _container.MouseEnter += container_MouseEnter;

            //
            // _separator2
            //
            _separator2.Location = new Point(16, 505);
            _separator2.Size = new Size(766, 2);
            _separator2.BackColor = Color.LightBlue;


            //
            // _textBoxFileName
            //
            TextBoxFileName.BackColor = Color.White;
            TextBoxFileName.ForeColor = Color.Black;
            TextBoxFileName.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            TextBoxFileName.Location = new Point(20, 520);
            TextBoxFileName.Name = "TextBoxFileName";
            TextBoxFileName.Size = new Size(360, 28);
            TextBoxFileName.Text = "";
            TextBoxFileName.Multiline = false;
            TextBoxFileName.TextChanged += TextBoxFileNameOnTextChanged;
            TextBoxFileName.TabIndex = 1;
            TextBoxFileName.Click += TextBoxFileNameOnClick;


            //
            // _extensionDropdown
            //
            _extensionDropdown.DropDownStyle = ComboBoxStyle.DropDownList;
            _extensionDropdown.Location = new Point(390, 520);
            _extensionDropdown.Name = "_extensionDropdown";
            _extensionDropdown.Size = new Size(70, 21);
            _extensionDropdown.Items.Add(".mpp");
            _extensionDropdown.SelectedIndex = 0;
            _extensionDropdown.TabIndex = 1;

            //
            // _cmdOpen
            //
            _cmdOpen.BackColor = Color.White;
            _cmdOpen.ForeColor = Color.Black;
            _cmdOpen.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            _cmdOpen.Click += _cmdOpen_Click;
            _cmdOpen.Location = new Point(500, 516);
            _cmdOpen.Name = "_cmdOpen";
            _cmdOpen.Size = new Size(123, 28);
            _cmdOpen.TabIndex = 2;
            _cmdOpen.Text = "&Open";

            //
            // _cmdSave
            //
            _cmdSave.BackColor = Color.White;
            _cmdSave.ForeColor = Color.Black;
            _cmdSave.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            _cmdSave.Location = new Point(500, 516);
            _cmdSave.Name = "_cmdSave";
            _cmdSave.Size = new Size(123, 28);
            _cmdSave.TabIndex = 2;
            _cmdSave.Text = "&Save";
            _cmdSave.Click += _cmdSave_Click;

            //
            // _cmdCancel
            //
            _cmdCancel.BackColor = Color.White;
            _cmdCancel.ForeColor = Color.Black;
            _cmdCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            _cmdCancel.DialogResult = DialogResult.Cancel;
            _cmdCancel.Location = new Point(637, 516);
            _cmdCancel.Name = "_cmdCancel";
            _cmdCancel.Size = new Size(123, 28);
            _cmdCancel.TabIndex = 2;
            _cmdCancel.Text = "&Cancel";


            //
            // CloudFilePicker
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = false;
            BackColor = Color.White;
            CancelButton = _cmdCancel;
            ClientSize = new Size(800, 556);
            this.Controls.Add(_separator1);
            this.Controls.Add(_container);
            this.Controls.Add(_separator2);

            if (_saveMode)
            {
                this.Controls.Add(_cmdSave);
                this.Controls.Add(TextBoxFileName);
                this.Controls.Add(_extensionDropdown);
            }
            else
            {
                this.Controls.Add(_cmdOpen);
            }
            this.Controls.Add(_cmdCancel);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CloudFilePicker";
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = !_saveMode ? "Open from " + CloudType + " - Choose Document" : CloudType + " - Save As";

            //
            // Layout icons
            //
            foreach (var iconName in new[] { "listIcon", "gridIcon" })
            {
                var pictureBox = new System.Windows.Forms.PictureBox();
                ((System.ComponentModel.ISupportInitialize)(pictureBox)).BeginInit();

                var icon = iconName == "listIcon" ? Properties.Resources.listIcon : Properties.Resources.gridIcon;
                pictureBox.Size = new Size(32, 32);

                pictureBox.Location = iconName == "listIcon" ? new Point(688, 5) : new Point(728, 5);
                pictureBox.Name = iconName;

                pictureBox.Image = icon;
                var tag = iconName == "listIcon" ? PickerLayout.List : PickerLayout.Grid;
                pictureBox.Tag = tag;
                pictureBox.Click += ChangeLayout;
                pictureBox.MouseEnter += pictureBox_MouseEnter;
                pictureBox.MouseLeave += pictureBox_MouseLeave;

                ((System.ComponentModel.ISupportInitialize)(pictureBox)).EndInit();
                Controls.Add(pictureBox);
            }

            switch (_cloudType.ToString().ToLowerInvariant())
            {
                case "box":
                    _cloudIcon.Image = Properties.Resources.box_small;
                    break;
                case "dropbox":
                    _cloudIcon.Image = Properties.Resources.dropbox_small;
                    break;
                case "onedrive":
                    _cloudIcon.Image = Properties.Resources.onedrive_small;
                    break;
                case "googledrive":
                    _cloudIcon.Image = Properties.Resources.googledrive_small;
                    break;
                case "basecamp":
                    _cloudIcon.Image = Properties.Resources.basecamp_small;
                    break;
                case "sharepoint":
                    _cloudIcon.Image = Properties.Resources.sharepoint_small;
                    break;
                case "projectonline":
                    _cloudIcon.Image = Properties.Resources.projectonline_small;
                    break;
                case "drive365":
                    _cloudIcon.Image = Properties.Resources.drive365;
                    break;
                default:
                    break;
            }

            Controls.Add(_linkLabelLogOut);
            Controls.Add(_lblUsername);
            Controls.Add(_cloudIcon);

            ChangeLayout(_selectedLayout, null);

            _container.ResumeLayout(false);

            ResumeLayout(false);
        }

        #endregion component initialization

        #region event handling

        /// <summary>
        /// Shared click handler for items. A folder moves down one level, or up one for "..", and
        /// the new folder is then fetched, the panel cleared and the items rendered again. A file
        /// becomes the highlighted selection; clicking the file that is already highlighted does
        /// nothing.
        /// </summary>
        private void pictureBox_Click(object sender, EventArgs e)
        {
            var pictureBox = (Control)sender;
            var item = (CloudItem)pictureBox.Tag;
            if (item.isFolder)
            {
                _selectedFile = null;
                SelectedCloudItem = null;
                if (item.Name != "..")
                {
                    FolderId = item.Id;
                    _foldersBreadcrumbs.Push(FolderId);
                    _breadCrumbsText = _breadCrumbsText + "\\" + item.Name;
                }
                else
                {
                    _foldersBreadcrumbs.Pop();
                    // Cuts off the last "\name" segment: in "r\A\B" the last backslash is at index
                    // 3, so "\B" is removed, leaving "r\A".
                    int index = _breadCrumbsText.LastIndexOf("\\", StringComparison.Ordinal);
                    string folderName = _breadCrumbsText.Substring(index);
                    _breadCrumbsText = _breadCrumbsText.Remove(index, folderName.Length);
                    FolderId = _foldersBreadcrumbs.Peek();
                }

                var files = _consumer.ListFilesInFolder(FolderId, _allowedExtensions);
                ClearControls();
                ListFoldersAndProjects(files);
            }
            // else if is not a folder return the file selected - also if selected tag doesn't match the one previous selected change it.
            else if (_selectedFile == null || _selectedFile != sender)
            {
                if (_selectedFile != null)
                {
                    _selectedFile.BackColor = Color.Transparent;
                }

                _selectedFile = pictureBox;
                _selectedFile.BackColor = Color.LightBlue;

                SelectedCloudItem = item;

                // The box gets the name up to the first period, e.g. "plan.v2.mpp" gives "plan";
                // the flag is cleared first so this change by code keeps the selection.
                var period = item.Name.IndexOf(".", StringComparison.Ordinal);
                _fileNameChangedByUser = false;
                TextBoxFileName.Text = period >= 0 ? item.Name.Remove(period) : item.Name;
            }
        }

        /// <summary>
        /// Drops the selection once a name the user typed no longer matches it; the comparison
        /// appends ".mpp" when it is missing and ignores case. With "plan.mpp" selected, typing
        /// "PLAN" keeps the selection and typing "plan2" clears it.
        /// </summary>
        private void TextBoxFileNameOnTextChanged(object sender, EventArgs eventArgs)
        {
            if (!_fileNameChangedByUser)
            {
                return;
            }
            
            var fileNamewithExtension = TextBoxFileName.Text.EndsWith(".mpp", true, CultureInfo.CurrentCulture) ?
                TextBoxFileName.Text :
                TextBoxFileName.Text + ".mpp";

            if (_selectedFile != null && !fileNamewithExtension.Equals(((CloudItem)_selectedFile.Tag).Name, StringComparison.OrdinalIgnoreCase))
            {
                if (_selectedFile != null)
                {
                    _selectedFile.BackColor = Color.Transparent;
                }

                // remove the selection and the file in cloud item
                SelectedCloudItem = null;
                _selectedFile = null;
            }
        }

        private void TextBoxFileNameOnClick(object sender, EventArgs eventArgs)
        {
            _fileNameChangedByUser = true;
        }

        /// <summary>
        /// Stores the selection in Global.app.CloudItem unless subproject mode is on; OK is set
        /// even when nothing is selected.
        /// </summary>
        private void _cmdOpen_Click(object sender, EventArgs e)
        {
            if(!DashboardSubprojectMode)
            {
                if (SelectedCloudItem != null)
                {
                    Global.app.CloudItem = SelectedCloudItem;
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// With nothing picked, the typed name is matched against the labels on screen to find an
        /// existing file of that name; a match asks before overwriting and then becomes
        /// SelectedCloudItem, while no match leaves it null for a new file. Every overwrite is
        /// refused for the BaseCamp kind.
        /// </summary>
        private void _cmdSave_Click(object sender, EventArgs e)
        {
            // if there's no file selected
            if (SelectedCloudItem == null)
            {
                if (TextBoxFileName.Text == "")
                {
                    MessageBox.Show(Global.lang.FENVEVEXDictionary["kFile_MissingFilename"].ToString(),
                        Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (_cloudType == CloudStorage.OneDrive)
                {
                    // For OneDrive, the shared-with-me listing and folder ids starting with
                    // "remote" are refused as save folders.
                    if (FolderId == "drive/sharedWithMe" || FolderId.StartsWith("remote", StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show(Global.lang.FENVEVEXDictionary["kFile_SaveFolderNotValid_Short"].ToString(),
                            Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                }

                // Config mode saves .xml and every other save uses .mpp; e.g. "plan" becomes
                // "plan.mpp", while "Plan.MPP" is kept as typed because the suffix test ignores
                // case.
                var extension = DashboardConfigMode ? ".xml" : ".mpp";

                var fileNamewithExtension = TextBoxFileName.Text.EndsWith(extension, true, CultureInfo.CurrentCulture) ?
                    TextBoxFileName.Text : 
                    TextBoxFileName.Text + extension;

                CloudItem selectedFile = null;
                // Label text is the item's name; grid captions carry a Tag only in save mode,
                // which is the only mode this handler runs in.
                foreach (Control control in _container.Controls)
                {
                    if (control is Label && control.Text.Equals(fileNamewithExtension, StringComparison.OrdinalIgnoreCase))
                    {
                        selectedFile = (CloudItem)control.Tag;
                        break;
                    }
                }

                if (selectedFile != null)
                {
                    if (_cloudType == CloudStorage.BaseCamp)
                    {
                        MessageBox.Show(Global.lang.FENVEVEXDictionary["kBaseCamp_OverwriteNotAllowed"].ToString(),
                        Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (MessageBox.Show(selectedFile.Name + " " + Global.lang.FENVEVEXDictionary["kFile_NameAlreadyExists"],
                        Global.lang.FENVEVEXDictionary["kFile_Confirm_SaveAs"].ToString(),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return;
                    }

                    SelectedCloudItem = selectedFile;
                }
            }
            else
            {
                if (_cloudType == CloudStorage.BaseCamp)
                {
                    MessageBox.Show(Global.lang.FENVEVEXDictionary["kBaseCamp_OverwriteNotAllowed"].ToString(),
                    Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Closes with OK only when every check passed; each early return leaves the result
            // unset and the dialog open.
            DialogResult = DialogResult.OK;
        }

        #endregion event handling

        #region MouseEnter/MouseLeave

        /// <summary>
        /// Hover feedback for the delete mark: hand cursor and red while the pointer is over it,
        /// default cursor and gray once it leaves.
        /// </summary>
        private void deleteLabel_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
            ((Control)sender).ForeColor = Color.Red;
        }

        private void deleteLabel_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            ((Control)sender).ForeColor = Color.Gray;
        }

        private void pictureBox_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void pictureBox_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Focuses the scrolling panel whenever the pointer enters it, taking focus away from the
        /// file-name box.
        /// </summary>
        private void container_MouseEnter(object sender, EventArgs e)
        {
            _container.Focus();
        }

        #endregion MouseEnter/MouseLeave

        #region Key Press Events

        /// <summary>
        /// With no modifier keys held, Escape cancels from anywhere. Enter, unless the Cancel
        /// button has focus, accepts: open mode closes with OK and stores the selection as the Open
        /// button does, while save mode resets the result to None and runs the save checks, so a
        /// failed check keeps the dialog open.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((ModifierKeys == Keys.None) && (keyData == Keys.Escape))
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            if ((ModifierKeys == Keys.None) && (keyData == Keys.Return) && (ActiveControl != _cmdCancel))
            {
                if (!_saveMode)
                {
                    DialogResult = DialogResult.OK;

                    if (SelectedCloudItem != null && !DashboardSubprojectMode)
                    {
                        Global.app.CloudItem = SelectedCloudItem;
                    }

                    DialogResult = DialogResult.OK;
                    return true;
                }
                else if (_saveMode)
                {
                    DialogResult = DialogResult.None;
                    _cmdSave_Click(this, new EventArgs());
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        #endregion Key Press Events
    }
}
