using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.Support.Collections;


namespace Velvario.GalraLix.Forms
{
	/// <summary>
	/// Summary description for OpenCentral.
	/// </summary>
	public class OpenCentral : Form
	{
		private string mName;
		private string mVersion;
		private string mCheckedOut;
		private string mCheckedOutBy;
		private string mLastModified;

		public int ProjectID;
		public string ProjectName;

		private TalvaDor.HButton btnOpen;
		private TalvaDor.HButton btnOpenFile;
		private TalvaDor.HButton btnCancel;
		private System.Windows.Forms.Panel panelList;
		private System.Windows.Forms.ImageList imageList;
		private ListViewColumnSorter listViewSorter;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnVersion;
		private System.Windows.Forms.ColumnHeader columnImage;
		private System.Windows.Forms.ColumnHeader columnCheckedOut;
		private System.Windows.Forms.ColumnHeader columnCheckedOutBy;
		private System.Windows.Forms.ColumnHeader columnLastModified;
		private System.ComponentModel.IContainer components;

		public OpenCentral()
		{
            // The tracking call runs on Load, after construction, so it is not hit while the form
            // is still being built.
            Load += (s, e) => { ValdeTra.src.support.Tracking.Tracking.Track_DialogOpened(GetType().Name); };

            InitializeComponent();
			// The sorter starts with Order None, so every comparison returns 0 until a column
			// header is clicked. The prefix order built in ProcessProjects is not re-sorted by the
			// comparer.
			listViewSorter = new ListViewColumnSorter();
			this.listView.ListViewItemSorter = listViewSorter;
			SetLanguage();

			// Projects are loaded after SetLanguage, so the column headers are already localized
			// when rows appear.
			ProcessProjects();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenCentral));
			this.btnOpen = new TalvaDor.HButton();
			this.btnOpenFile = new TalvaDor.HButton();
			this.btnCancel = new TalvaDor.HButton();
			this.panelList = new System.Windows.Forms.Panel();
			this.listView = new System.Windows.Forms.ListView();
			this.columnImage = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnVersion = new System.Windows.Forms.ColumnHeader();
			this.columnCheckedOut = new System.Windows.Forms.ColumnHeader();
			this.columnCheckedOutBy = new System.Windows.Forms.ColumnHeader();
			this.columnLastModified = new System.Windows.Forms.ColumnHeader();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.panelList.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOpen
			// 
			this.btnOpen.Enabled = false;
			this.btnOpen.Location = new System.Drawing.Point(368, 392);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(64, 20);
			this.btnOpen.TabIndex = 1;
			this.btnOpen.Text = "&Open";
			this.btnOpen.Click += new EventHandler(btnOpen_Click);
			// 
			// btnOpenFile
			// 
			this.btnOpenFile.Location = new System.Drawing.Point(440, 392);
			this.btnOpenFile.Name = "btnOpenFile";
			this.btnOpenFile.Size = new System.Drawing.Size(96, 20);
			this.btnOpenFile.TabIndex = 2;
			this.btnOpenFile.Text = "Open from &File...";
			this.btnOpenFile.Click += new EventHandler(btnOpenFile_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnCancel.Location = new System.Drawing.Point(544, 392);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(78, 20);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// panelList
			// 
			this.panelList.BackColor = System.Drawing.Color.White;
			this.panelList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelList.Controls.Add(this.listView);
			this.panelList.Location = new System.Drawing.Point(8, 16);
			this.panelList.Name = "panelList";
			this.panelList.Size = new System.Drawing.Size(616, 362);
			this.panelList.TabIndex = 0;
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnImage,
            this.columnName,
            this.columnVersion,
            this.columnCheckedOut,
            this.columnCheckedOutBy,
            this.columnLastModified});
			this.listView.FullRowSelect = true;
			this.listView.HideSelection = false;
			this.listView.LargeImageList = this.imageList;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.Margin = new System.Windows.Forms.Padding(0);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(614, 360);
			this.listView.SmallImageList = this.imageList;
			this.listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.DoubleClick += new EventHandler(listView_DoubleClick);
			this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
			// 
			// columnImage
			// 
			this.columnImage.Text = "";
			this.columnImage.Width = 20;
			// 
			// columnName
			// 
			this.columnName.Text = "Name";
			this.columnName.Width = 205;
			// 
			// columnVersion
			// 
			this.columnVersion.Text = "Version";
			// 
			// columnCheckedOut
			// 
			this.columnCheckedOut.Text = "Checked Out";
			this.columnCheckedOut.Width = 85;
			// 
			// columnCheckedOutBy
			// 
			this.columnCheckedOutBy.Text = "Checked Out By";
			this.columnCheckedOutBy.Width = 100;
			// 
			// columnLastModified
			// 
			this.columnLastModified.Text = "Last Modified";
			this.columnLastModified.Width = 115;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			// 
			// OpenCentral
			// 
			this.AcceptButton = this.btnOpen;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(634, 423);
			this.Controls.Add(this.panelList);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOpenFile);
			this.Controls.Add(this.btnOpen);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenCentral";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.DoubleBuffered = true;
			this.Text = "Open from Microsoft Office Project Server";
			this.panelList.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		void btnOpenFile_Click(object sender, EventArgs e)
		{
			// Yes tells the caller to open a local file instead of a server project.
			DialogResult = DialogResult.Yes;
			Close();
		}

		void btnOpen_Click(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count > 0)
			{
				// Nothing happens without a selection. The Tag holds the project object stored by
				// AddItem.
				DialogResult = DialogResult.OK;
				EltaVo.MPPCentral.Project project = listView.SelectedItems[0].Tag as EltaVo.MPPCentral.Project;
				ProjectID = project.ID;
				ProjectName = project.Name;
				Close();
			}
		}

		void listView_DoubleClick(object sender, EventArgs e)
		{
			if (listView.SelectedItems.Count > 0)
			{
				// A double-click goes through the same path as the Open button.
				btnOpen_Click(null, null);
			}
		}

		private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Clicking the sorted column again flips the direction; a different column always
			// starts ascending. Column 0 is the icon column with empty text, so sorting it
			// compares empty strings.
			if (e.Column == listViewSorter.SortColumn)
			{
				// Reverse the current sort direction for this column.
				if (listViewSorter.Order == SortOrder.Ascending)
					listViewSorter.Order = SortOrder.Descending;
				else	
					listViewSorter.Order = SortOrder.Ascending;
			}
			else
			{
				// Set the column number that is to be sorted; default to ascending.
				listViewSorter.SortColumn = e.Column;
				listViewSorter.Order = SortOrder.Ascending;
			}
			// Perform the sort with these new sort options.
			this.listView.Sort();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
				return true;
			}
			if (Control.ModifierKeys == Keys.None && keyData == Keys.Enter && this.ActiveControl != this.btnCancel)
			{
				// Enter goes through btnOpen_Click, which closes the dialog only when a row is
				// selected.
				if (listView.SelectedItems.Count > 0)
					this.DialogResult = DialogResult.OK;
				this.btnOpen_Click(this, new EventArgs());
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void ProcessProjects()
		{
			ValdeTra.Support.Collections.SortedList list = Velvario.GalraLix.Global.app.AppSettings.CollaborateMPP.GetProjects();

			// sort projects alphabetically
			ValdeTra.Support.Collections.SortedList tempList = new ValdeTra.Support.Collections.SortedList();
			// Projects are re-keyed by Prefix so the values come out in prefix order.
			foreach (EltaVo.MPPCentral.Project project in list.Values)
			{
				tempList.Add(project.Prefix, project);
			}
			foreach (EltaVo.MPPCentral.Project project in tempList.Values)
			{
				AddItem(project);
			}
			
			// Open stays disabled when the server returned no projects.
			btnOpen.Enabled = (tempList.Count > 0);
		}

		private void AddItem(EltaVo.MPPCentral.Project Project)
		{
			ListViewItem item = new ListViewItem();
			// The item text fills the icon column (index 0). Each added subitem must follow the
			// header order (name, version, checked out, checked out by, last modified), because
			// the sorter indexes subitems by column number.
			item.Text = string.Empty;
			item.ImageIndex = 0;
			item.Tag = Project;
			ListViewItem.ListViewSubItem SubItem =	new ListViewItem.ListViewSubItem();
			SubItem.Text = Project.Prefix;
			item.SubItems.Add (SubItem);
			SubItem = new ListViewItem.ListViewSubItem();
			SubItem.Text = Project.Version;
			item.SubItems.Add (SubItem);
			SubItem =	new ListViewItem.ListViewSubItem();
			SubItem.Text = Project.Checkedout ? "Yes" : "No";
			item.SubItems.Add (SubItem);
			SubItem =	new ListViewItem.ListViewSubItem();
			SubItem.Text = Project.CheckedoutUser;
			item.SubItems.Add (SubItem);
			SubItem =	new ListViewItem.ListViewSubItem();
			// The "g" format gives the short date and time in the current culture. The sorter
			// compares this text case-insensitively, not as a date.
			SubItem.Text = Project.LastModified.ToString("g");
			item.SubItems.Add (SubItem);
			// Begin/EndUpdate wraps each single add, so every project still causes one redraw.
			listView.BeginUpdate();
			listView.Items.Add (item);
			listView.EndUpdate();
		}

		private void SetLanguage()
		{
			// Without a loaded language, the designer's English texts stay.
			if (Velvario.GalraLix.Global.lang != null)
			{
				this.Text = Velvario.GalraLix.Global.lang.FENVEVEXDictionary["kFRMOpenCentral"].ToString();
				btnOpen.Text = Velvario.GalraLix.Global.lang.FENVEVEXDictionary["kFile_Open"].ToString();
				btnOpenFile.Text = Velvario.GalraLix.Global.lang.FENVEVEXDictionary["kFRMOpenCentral_OpenFile"].ToString();
				btnCancel.Text = Velvario.GalraLix.Global.lang.FENVEVEXDictionary["kCancel"].ToString();
				// A leading space is added to each column header text.
				this.mName = " " + Velvario.GalraLix.Global.lang.FENVEVEXDictionary["kFRMOpenCentral_Name"].ToString();
				this.mVersion = " " + Velvario.GalraLix.Global.lang.FENVEVEXDictionary["kFRMOpenCentral_Version"].ToString();
				this.mCheckedOut = " " + Velvario.GalraLix.Global.lang.FENVEVEXDictionary["kFRMOpenCentral_CheckedOut"].ToString();
				this.mCheckedOutBy = " " + Velvario.GalraLix.Global.lang.FENVEVEXDictionary["kFRMOpenCentral_CheckedOutBy"].ToString();
				this.mLastModified = " " + Velvario.GalraLix.Global.lang.FENVEVEXDictionary["kFRMOpenCentral_LastModified"].ToString();
				columnName.Text = mName;
				columnVersion.Text = mVersion;
				columnCheckedOut.Text = mCheckedOut;
				columnCheckedOutBy.Text = mCheckedOutBy;
				columnLastModified.Text = mLastModified;
			}
		}
	}

	/// <summary>
	/// This class is an implementation of the 'IComparer' interface.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		/// <summary>
		/// Specifies the column to be sorted
		/// </summary>
		private int ColumnToSort;
		/// <summary>
		/// Specifies the order in which to sort (i.e. 'Ascending').
		/// </summary>
		private SortOrder OrderOfSort;
		/// <summary>
		/// Case insensitive comparer object
		/// </summary>
		private CaseInsensitiveComparer ObjectCompare;

		/// <summary>
		/// Class constructor.  Initializes various elements
		/// </summary>
		public ListViewColumnSorter()
		{
			// Initialize the column to '0'
			ColumnToSort = 0;

			// Initialize the sort order to 'none'
			OrderOfSort = SortOrder.None;

			// Initialize the CaseInsensitiveComparer object
			ObjectCompare = new CaseInsensitiveComparer();
		}

		/// <summary>
		/// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
		/// </summary>
		/// <param name="x">First object to be compared</param>
		/// <param name="y">Second object to be compared</param>
		/// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
		public int Compare(object x, object y)
		{
			int compareResult;
			ListViewItem listviewX, listviewY;

			// Cast the objects to be compared to ListViewItem objects
			listviewX = (ListViewItem)x;
			// Both arguments must be ListViewItems with at least SortColumn + 1 subitems; the
			// casts and indexing throw otherwise.
			listviewY = (ListViewItem)y;

			// Compare the two items
			compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

			// Calculate correct return value based on object comparison
			if (OrderOfSort == SortOrder.Ascending)
			{
				// Ascending sort is selected, return normal result of compare operation
				return compareResult;
			}
			else if (OrderOfSort == SortOrder.Descending)
			{
				// Descending sort is selected, return negative result of compare operation
				return (-compareResult);
			}
			else
			{
				// Return '0' to indicate they are equal
				return 0;
			}
		}

		/// <summary>
		/// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
		/// </summary>
		public int SortColumn
		{
			set
			{
				// Setting this does not re-sort; the caller must call ListView.Sort afterwards.
				ColumnToSort = value;
			}
			get
			{
				return ColumnToSort;
			}
		}

		/// <summary>
		/// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
		/// </summary>
		public SortOrder Order
		{
			set
			{
				OrderOfSort = value;
			}
			get
			{
				return OrderOfSort;
			}
		}
	}
}
