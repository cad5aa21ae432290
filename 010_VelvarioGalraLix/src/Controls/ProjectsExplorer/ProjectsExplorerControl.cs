/*
 * Lists the drive's folders in the Projects Explorer dialog, backed by a stack of folder ids. The
 * top of the stack is the folder shown: entering a folder pushes, Back pops, and LoadFolder always
 * lists whatever is on top. The host first calls DisplayNewContentsAndSetStates, which seeds the
 * root, or EnterFolder, because LoadFolder reads the top of the stack and throws if it is empty.
 * Every listing raises ContentLoaded. Double-click and the accept button both lead to Accept,
 * which writes into the hosting ProjectsExplorer form and closes it, and does nothing inside any
 * other form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PrinoZa;
using PrinoZa.CloudUtils;
using Velvario.GalraLix.Properties;

namespace Velvario.GalraLix.src.Controls.ProjectsExplorer
{
    /// <summary>
    /// The folder browser of the Projects Explorer dialog: the items of one folder of the drive,
    /// a bar to go back up, and at the bottom the Open button, or in save mode a file name box
    /// and the Save button. Its choice goes to the dialog's SelectedFile, or SaveFolderId and
    /// SaveFileName, and closes it with OK.
    /// </summary>
    public class ProjectsExplorerControl : UserControl
    {
        /// <summary>
        /// IsFirstTime is true only for the first listing this control instance ever makes.
        /// </summary>
        public class ContentLoadedArgs : EventArgs
        {
            public bool IsFirstTime { get; set; }
        }

        public event EventHandler<ContentLoadedArgs> ContentLoaded;

        private readonly CloudStorageConsumer _consumer;
        /// <summary>
        /// Null means no filter: GetExtensions then passes null to ListFilesInFolder.
        /// </summary>
        private readonly FileExtensions? _ext;
        private readonly bool _saveMode;
        /// <summary>
        /// Bottom is the first folder listed. A Count above 1 means Back has somewhere to go.
        /// </summary>
        private readonly Stack<string> _folders = new Stack<string>();
        private bool _contentLoadedOnce;

        private Panel navBarPanel;
        private Button buttonBack;
        private Label labelFolder;
        private ListView listViewItems;
        private ImageList imageListItems;
        private TextBox textBoxFileName;
        private Button buttonAccept;

        public ProjectsExplorerControl(CloudStorage cloudType, CloudStorageConsumer consumer, FileExtensions? ext, bool saveMode, bool dashboardConfigMode, bool dashboardSubprojectMode)
        {
            _consumer = consumer;
            _ext = ext;
            _saveMode = saveMode;
            InitializeComponent();
            // The caption and the file name box are set once here from the mode; they do not
            // change later.
            buttonAccept.Text = Global.lang.ValueForKey(_saveMode ? "kFile_Save" : "kFile_Open");
            textBoxFileName.Visible = _saveMode;
        }

        /// <summary>
        /// Lists the folder and makes it the current one; Back returns to the folder listed before.
        /// </summary>
        public void EnterFolder(string folderId)
        {
            // No duplicate check: entering the folder already shown adds a second entry, so Back
            // then lists that same folder again.
            _folders.Push(folderId);
            LoadFolder();
        }

        /// <summary>
        /// Keeps the user in the current folder: the bar to go back is hidden.
        /// </summary>
        public void DisableNavBar()
        {
            navBarPanel.Visible = false;
        }

        /// <summary>
        /// The name of the folder shown; empty for the drive's root.
        /// </summary>
        public string FolderName
        {
            // Example: an id "root/a/b/" is trimmed to "root/a/b" and gives "b". An id with no
            // slash is returned whole, because LastIndexOf gives -1.
            get
            {
                if (_folders.Count == 0)
                {
                    return string.Empty;
                }
                string folderId = _folders.Peek().TrimEnd('/');
                return folderId.Substring(folderId.LastIndexOf('/') + 1);
            }
        }

        /// <summary>
        /// Lists the current folder again, the drive's root the first time. In save mode an empty
        /// file name box gets the dialog's preferred name.
        /// </summary>
        public void DisplayNewContentsAndSetStates()
        {
            // The root is pushed only while the stack is empty, so later calls relist the current
            // folder instead of jumping back to the root.
            if (_folders.Count == 0)
            {
                _folders.Push(_consumer.getRootFolderId());
            }
            LoadFolder();

            Velvario.GalraLix.src.Forms.ProjectsExplorer dialog = FindForm() as Velvario.GalraLix.src.Forms.ProjectsExplorer;
            // Only an empty box is filled, so a name the user typed survives a refresh; outside a
            // ProjectsExplorer form nothing is filled.
            if (_saveMode && textBoxFileName.Text.Length == 0 && dialog != null)
            {
                textBoxFileName.Text = dialog.PreferredName;
            }
        }

        private IEnumerable<string> GetExtensions()
        {
            if (_ext == null)
            {
                return null;
            }
            // Example: an extension value whose name is Xyz gives the single filter ".xyz".
            return new[] { "." + _ext.Value.ToString().ToLowerInvariant() };
        }

        private void LoadFolder()
        {
            string folderId = _folders.Peek();
            List<CloudItem> items = _consumer.ListFilesInFolder(folderId, GetExtensions());

            // BeginUpdate and EndUpdate hold back repainting while the list is rebuilt.
            listViewItems.BeginUpdate();
            listViewItems.Items.Clear();
            foreach (CloudItem item in items)
            {
                // Image index 0 is the folder icon and 1 the file icon, in the order
                // imageListItems adds them. Tag keeps the CloudItem for GetSelectedItem.
                listViewItems.Items.Add(new ListViewItem(item.Name, item.isFolder ? 0 : 1) { Tag = item });
            }
            listViewItems.EndUpdate();

            // Shows the raw id, not FolderName.
            labelFolder.Text = folderId;
            buttonBack.Enabled = _folders.Count > 1;

            // Marked before the event, so a handler that enters a folder gets IsFirstTime false.
            bool isFirstTime = !_contentLoadedOnce;
            _contentLoadedOnce = true;
            ContentLoaded?.Invoke(this, new ContentLoadedArgs { IsFirstTime = isFirstTime });
        }

        private CloudItem GetSelectedItem()
        {
            // MultiSelect is off, so at most one item can be selected; null means none is.
            return listViewItems.SelectedItems.Count == 0 ? null : listViewItems.SelectedItems[0].Tag as CloudItem;
        }

        private void ButtonBack_Click(object sender, EventArgs e)
        {
            // The bottom folder is never popped, so Peek in LoadFolder always has an entry.
            if (_folders.Count > 1)
            {
                _folders.Pop();
                LoadFolder();
            }
        }

        private void ListViewItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            CloudItem item = GetSelectedItem();
            // Copying a file's name into the box makes an unchanged accept take that file as
            // SelectedFile instead of a new name.
            if (_saveMode && item != null && !item.isFolder)
            {
                textBoxFileName.Text = item.Name;
            }
        }

        private void ListViewItems_DoubleClick(object sender, EventArgs e)
        {
            CloudItem item = GetSelectedItem();
            if (item == null)
            {
                return;
            }
            if (item.isFolder)
            {
                EnterFolder(item.Id);
            }
            else
            {
                Accept();
            }
        }

        private void ButtonAccept_Click(object sender, EventArgs e)
        {
            Accept();
        }

        /// <summary>
        /// Open takes the selected file. Save takes the selected file when the name typed is its
        /// name, else the typed name in the current folder. A folder selected is entered instead.
        /// </summary>
        private void Accept()
        {
            Velvario.GalraLix.src.Forms.ProjectsExplorer dialog = FindForm() as Velvario.GalraLix.src.Forms.ProjectsExplorer;
            if (dialog == null)
            {
                return;
            }

            CloudItem item = GetSelectedItem();
            // A folder is checked first, so in either mode accepting with a folder selected
            // navigates into it and leaves the dialog open.
            if (item != null && item.isFolder)
            {
                EnterFolder(item.Id);
                return;
            }

            if (_saveMode)
            {
                // A name that is empty or only spaces makes accept do nothing, and the dialog
                // stays open.
                string fileName = textBoxFileName.Text.Trim();
                if (fileName.Length == 0)
                {
                    return;
                }
                // The comparison is exact. With "a.mpp" selected, typing "a.mpp" sets
                // SelectedFile, while "A.mpp" or "b.mpp" sets SaveFolderId to the current folder
                // and SaveFileName to the typed text.
                if (item != null && item.Name == fileName)
                {
                    dialog.SelectedFile = item;
                }
                else
                {
                    dialog.SaveFolderId = _folders.Peek();
                    dialog.SaveFileName = fileName;
                }
            }
            else
            {
                if (item == null)
                {
                    return;
                }
                dialog.SelectedFile = item;
            }

            // The result is set before Close so that the caller of ShowDialog sees OK.
            dialog.DialogResult = DialogResult.OK;
            dialog.Close();
        }

        /// <summary>
        /// The navigation bar is docked at the top and is 32 pixels high, the list starts at y 34
        /// and stretches with the control, and the name box and accept button are anchored to the
        /// bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarPanel = new Panel();
            this.buttonBack = new Button();
            this.labelFolder = new Label();
            this.listViewItems = new ListView();
            this.imageListItems = new ImageList();
            this.textBoxFileName = new TextBox();
            this.buttonAccept = new Button();
            this.navBarPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarPanel
            // 
            this.navBarPanel.Controls.Add(this.buttonBack);
            this.navBarPanel.Controls.Add(this.labelFolder);
            this.navBarPanel.Dock = DockStyle.Top;
            this.navBarPanel.Height = 32;
            // 
            // buttonBack
            // 
            this.buttonBack.FlatStyle = FlatStyle.Flat;
            this.buttonBack.Location = new Point(4, 4);
            this.buttonBack.Size = new Size(32, 24);
            this.buttonBack.Text = "<";
            this.buttonBack.Click += new EventHandler(this.ButtonBack_Click);
            // 
            // labelFolder
            // 
            this.labelFolder.AutoEllipsis = true;
            this.labelFolder.Location = new Point(42, 4);
            this.labelFolder.Size = new Size(600, 24);
            this.labelFolder.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // imageListItems
            // 
            this.imageListItems.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListItems.ImageSize = new Size(16, 16);
            this.imageListItems.Images.Add(Resources.folderIcon);
            this.imageListItems.Images.Add(Resources.mppIconSmall);
            // 
            // listViewItems
            // 
            this.listViewItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listViewItems.BorderStyle = BorderStyle.None;
            this.listViewItems.FullRowSelect = true;
            this.listViewItems.HideSelection = false;
            this.listViewItems.Location = new Point(0, 34);
            this.listViewItems.MultiSelect = false;
            this.listViewItems.Size = new Size(650, 330);
            this.listViewItems.SmallImageList = this.imageListItems;
            this.listViewItems.View = View.List;
            this.listViewItems.SelectedIndexChanged += new EventHandler(this.ListViewItems_SelectedIndexChanged);
            this.listViewItems.DoubleClick += new EventHandler(this.ListViewItems_DoubleClick);
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxFileName.Location = new Point(4, 374);
            this.textBoxFileName.Size = new Size(520, 24);
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonAccept.FlatStyle = FlatStyle.Flat;
            this.buttonAccept.Location = new Point(530, 370);
            this.buttonAccept.Size = new Size(116, 30);
            this.buttonAccept.Click += new EventHandler(this.ButtonAccept_Click);
            // 
            // ProjectsExplorerControl
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.listViewItems);
            this.Controls.Add(this.navBarPanel);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.buttonAccept);
            this.Name = "ProjectsExplorerControl";
            this.Size = new Size(650, 404);
            this.navBarPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
