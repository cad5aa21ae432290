namespace Velvario.GalraLix.Screens.Common
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using ValdeTra.Mpp;
	using ValdeTra.Support;
	using Velvario.GalraLix.Utils.MenuImageLib;
	using Velvario.HReports;
	using Newtonsoft.Json;

	public partial class GridControl : System.Windows.Forms.UserControl, IDisposable
	{
		#region Field Declarations
		private string msgHyperlinkWarning = Global.lang.FENVEVEXDictionary["kHyperlink_WarningMsg"].ToString();
		private string msgOpenLinkWarning = Global.lang.FENVEVEXDictionary["kOpenLink_WarningMsg"].ToString();
		private string msgHyperlinkTaskInformation = Global.lang.FENVEVEXDictionary["kHyperlink_TaskInformation"].ToString();
		private string msgHyperlinkResourceInformation = Global.lang.FENVEVEXDictionary["kHyperlink_ResourceInformation"].ToString();
		private string msgHyperlinkTaskNotes = Global.lang.FENVEVEXDictionary["kHyperlink_TaskNotes"].ToString();
		private string msgHyperlinkResourceNotes = Global.lang.FENVEVEXDictionary["kHyperlink_ResourceNotes"].ToString();
		public int ZoomX = 100;
		public int ZoomY = 100;
		private bool useIdentation = true;
		private bool usePlusMinus = true;
		private Point _OverCell = new Point(-1, -1);
		public ValdeTra.Support.Collections.ArrayList ClipboardTasks = new ValdeTra.Support.Collections.ArrayList();
		public ValdeTra.Support.Collections.ArrayList ClipboardResources = new ValdeTra.Support.Collections.ArrayList();
		public ValdeTra.Support.Collections.ArrayList ClipboardColumns = new ValdeTra.Support.Collections.ArrayList();
		public ValdeTra.Support.Collections.ArrayList ParentTasks = new ValdeTra.Support.Collections.ArrayList();
		public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>> PredecessorIndex = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>();
		public string oldtext = "";
		public int EmptyRowsCount = 50;
		private int _Highlight = -1;
		private System.Windows.Forms.Timer columnTooltipTimer = new System.Windows.Forms.Timer();

		private bool _canReorderCells = true;
		public System.Collections.Generic.HashSet<TColumn> SelectedColumns = new System.Collections.Generic.HashSet<TColumn>();
		public SelectedRows SelectedRows = new SelectedRows();
		public TCellsSelection SelectedCells = new TCellsSelection();
		private ValdeTra.Support.Collections.ArrayList PartialySelected =
			new ValdeTra.Support.Collections.ArrayList();
		private ValdeTra.Support.Collections.ArrayList ColumnFieldTypes =
			new ValdeTra.Support.Collections.ArrayList();
		private ValdeTra.Support.Collections.ArrayList names =
			new ValdeTra.Support.Collections.ArrayList();
		public System.Collections.Generic.List<int> saved_SelectedRows = new System.Collections.Generic.List<int>();
		public System.Collections.Generic.List<int> saved_SelectedColumns = new System.Collections.Generic.List<int>();
		public System.Collections.Generic.List<Point> saved_SelectedCells = new System.Collections.Generic.List<Point>();
		private System.Collections.Generic.List<TCellsGroup> saved_SelectedGroups = new System.Collections.Generic.List<TCellsGroup>();
		private System.Collections.Generic.Dictionary<TCellsGroup, System.Collections.Generic.List<Point>> saved_SelectedGroupsCellsDict =
			new System.Collections.Generic.Dictionary<TCellsGroup, System.Collections.Generic.List<Point>>();
		public Size saved_FocusCell = Size.Empty;
		public bool initialResize = true;
		public int IndexOfNameColumnValue = -1;
		#endregion

        #region Constructor
        public GridControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			
			this.ScreenType = ScreenTypes.Gantt;
			Init(null, null);

			this.NiceMenuImage = new MenuImage();
			NiceMenuImage.ImageList = new ImageList();
			NiceMenuImage.ImageList.Images.AddRange(new System.Drawing.Image[]{
				Velvario.GalraLix.Properties.Resources.ColumnHide,
				Velvario.GalraLix.Properties.Resources.ColumnInsert,
				Velvario.GalraLix.Properties.Resources.SortGallery,
				Velvario.GalraLix.Properties.Resources.BestFit,
				Velvario.GalraLix.Properties.Resources.FieldSettings,
				Velvario.GalraLix.Properties.Resources.WrapText,
				Velvario.GalraLix.Properties.Resources.WrapTextSelected });

			this.NiceMenuImage.SetMenuImage(this.menuColumnInsert, "1");
			this.NiceMenuImage.SetMenuImage(this.menuColumnHide, "0");
			this.NiceMenuImage.SetMenuImage(this.menuColumnSeparator1, null);
			this.NiceMenuImage.SetMenuImage(this.menuColumnSeparator2, null);
			this.NiceMenuImage.SetMenuImage(this.menuMoreTables, null);
			this.NiceMenuImage.SetMenuImage(this.menuTablesSeparator1, null);
			this.NiceMenuImage.SetMenuImage(this.menuColumnSort, "2");
			this.NiceMenuImage.SetMenuImage(this.menuColumnWrapText, "5");
			this.NiceMenuImage.SetMenuImage(this.menuColumnBestFit, "3");
			this.NiceMenuImage.SetMenuImage(this.menuColumnSettings, "4");
			this.NiceMenuImage.SetMenuImage(this.menuCellsSeparator1, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsCut, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsDeleteItem, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsClearContents, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsScrollTo, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsLevel, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsNewItem, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsCopy, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsPaste, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsInformation, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsNotes, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsSeparator2, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsHyperlinkItem, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsHyperlinkOpen, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsSeparator3, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsHyperlinkOpenNew, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsHyperlinkCopy, null);
			this.NiceMenuImage.SetMenuImage(this.menuCellsHyperlinkAddToFavorites, null);

			this.SetLanguage(false);

			this.EditControlChanged += new ChangedEventHandler(delegate(object sender)
				{
					if(sender == null)
					{
						this.hScrollBar.Enabled = true;
					}
					else
					{
						this.hScrollBar.Enabled = false;
					}
				});
        }
		#endregion

		#region Init
		public void Init(MPPFile _MPPFile, ViewData _View)
		{
			if (_View == null)
			{
				Init(_MPPFile, _View, null);
				return;
			}
			
			ValdeTra.Support.Collections.ArrayList AllItems = null;
			
			this.ScreenType = _View.ScreenType;
			switch (this.ScreenType)
			{
				case ScreenTypes.Gantt:
				case ScreenTypes.Network:
				case ScreenTypes.Calendar:
					AllItems = (ValdeTra.Support.Collections.ArrayList)this.ScreenControlParent.AllTasks.Clone();
					break;

				case ScreenTypes.ResourceUsage:
				case ScreenTypes.ResourceSheet:
					AllItems = (ValdeTra.Support.Collections.ArrayList)_View.AllResources.Clone();
					this.UseLevel = AllItems.Count > 0 && ((Resource)AllItems[0]).UniqueID < 0;
					break;

				case ScreenTypes.ResourceGraph:
					AllItems = new ValdeTra.Support.Collections.ArrayList();
					foreach (Resource r in (ValdeTra.Support.Collections.ArrayList)_View.AllResources.Clone())
					{
						if (r.IsWork())
						{
							AllItems.Add(r);
						}
					}
					this.UseLevel = AllItems.Count > 0 && ((Resource)AllItems[0]).UniqueID < 0;
					break;
			}
			
			Init(_MPPFile , _View, AllItems);
		}
		
		public void Init(MPPFile _MPPFile, ViewData _View, ValdeTra.Support.Collections.ArrayList AllItems)
		{
			this.SelectedItems = new SelectedItems();
			this.SelectedResources = new ValdeTra.Support.Collections.ArrayList();
			this.SelectedTasks = new ValdeTra.Support.Collections.ArrayList();
			this.SelectedCells = new TCellsSelection();
			this.SelectedRows = new SelectedRows();
			this.SelectedColumns = new System.Collections.Generic.HashSet<TColumn>();
			this.RemoveEditControl();
			this.AllItems = AllItems;

			int RowHeaderHeigth = 51;
			
			mTable = null;
			mFile = _MPPFile;
			mView = _View;
			ValdeTra.Support.Collections.ArrayList items = null;
			if (mView == null)
			{
				mTable = new Table("Entry", false, Global.app.Lang);
				items = new ValdeTra.Support.Collections.ArrayList();
				this.DatePattern = mTable.DateFormat;
				this.TColumns = new TColumnsCollection(this, mTable, (int)Math.Ceiling(34F * Global.app.ScalingFactor));
				this.TRowEmpty = new TRow(this, null, this.TColumns.GetList(), null, null);
				this.TRowsEmpty = new TRowsCollection(this, this.TColumns);
				for (int i = 0; i < this.EmptyRowsCount; i++)
					this.TRowsEmpty.Add(null);
				this.TRows = new TRowsCollection(this, items, this.TColumns, mFile != null ? mFile.ProjectHeader.ShowProjectSummaryTask : true);

				this.vScrollBar_Value_Real = 0;
				this.hScrollBar.LargeChange = 1;
				this.hScrollBar.Maximum = 9 + this.TColumns.Count - 2;
			}
			else
			{
				mTable = mView.Table;
				items = AllItems;
				if (mView.ScreenType == ScreenTypes.ResourceUsage || mView.ScreenType == ScreenTypes.Network)
					RowHeaderHeigth = 18;

				if (mTable != null)
				{
					using (var TitleFont = new Font("Arial", 7.9f))
					{
						foreach (Column column in mTable.Columns)
						{
							float heigth = TCell.GraphicsForMeasurement.MeasureString(column.Title, TitleFont).Height;

							if (RowHeaderHeigth < heigth)
								RowHeaderHeigth = (int)Math.Ceiling(heigth);
						}
					}
				}
				this.DatePattern = mTable.DateFormat;
				ValdeTra.Support.Collections.ArrayList Names = new ValdeTra.Support.Collections.ArrayList();
				bool ResourceFlag = mTable.ResourceFlag;
				contextMenuTables.MenuItems.Clear();
				foreach (Table t in mFile.Tables)
				{
					if (t.ResourceFlag == ResourceFlag && t.ShowInMenu)
						Names.Add(t.Name);
				}
				Names.Sort();
				foreach (string varName in Names)
				{
					MenuItem mi = new MenuItem(varName, new System.EventHandler(this.menuTablesTable_Click));
					if (mTable.Name == varName)
						mi.Checked = true;
					this.NiceMenuImage.SetMenuImage(mi, null);
					contextMenuTables.MenuItems.Add(mi);
				}
				contextMenuTables.MenuItems.Add(this.menuTablesSeparator1);
				contextMenuTables.MenuItems.Add(this.menuMoreTables);

				this.DatePattern = mTable.DateFormat;
				if (TColumns != null)
					TColumns.DisposeRightButtons();

				RowHeaderHeigth = mView.Timescale.Height;
				TColumns = new TColumnsCollection(this, mTable, RowHeaderHeigth);
				TRowEmpty = new TRow(this, null, TColumns.GetList(), null, null);
				TRowsEmpty = new TRowsCollection(this, TColumns);
				for (int i = 0; i < EmptyRowsCount; i++)
					TRowsEmpty.Add(null);
				this.TRows = new TRowsCollection(this, items, this.TColumns, mFile != null ? mFile.ProjectHeader.ShowProjectSummaryTask : true, mView.ScreenType);

				if (ResetScroll)
				{
					this.vScrollBar_Value_Real = 0;
					this.hScrollBar.Maximum = 9 + this.TColumns.Count - 2;
				}

				RefreshColumns();
				SetFocusCell();
			}

			if (Global.app.IsWindowSplit && ScreenControlParent != null && ScreenControlParent.IsLower)
			{
				usePlusMinus = false;
				if (ScreenControlParent.View.ScreenType == ScreenTypes.Gantt)
					useIdentation = false;
			}
			this.Invalidate();
			this.Invalidate(true);
		}

		
		private void SetFocusCell()
		{
			this.FocusedCell = null;
			if (this.TColumns.Count >= 2)
			{
				if (TRows.Count > 0)
				{
					this.FocusedCell = TRows[0].Cells[1];
					this.FocusedCell.Focused = true;
					SelectCell(this.FocusedCell, true);
				}
				else if (TRowsEmpty.Count > 0)
				{
					this.FocusedCell = TRowsEmpty[0].Cells[1];
					this.FocusedCell.Focused = true;
					SelectCell(this.FocusedCell, true);
				}
			}
		}
		#endregion

		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridControl));
			this.hScrollBar = new DevComponents.DotNetBar.ScrollBar.HScrollBarAdv();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.columnTooltip = new Velvario.GalraLix.src.Screens.Common.ColumnTooltip();
			this.imageListContext = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuColumns = new System.Windows.Forms.ContextMenu();
			this.menuColumnInsert = new System.Windows.Forms.MenuItem();
			this.menuColumnHide = new System.Windows.Forms.MenuItem();
			this.menuColumnSeparator1 = new System.Windows.Forms.MenuItem();
			this.menuColumnSeparator2 = new System.Windows.Forms.MenuItem();
			this.menuColumnSort = new System.Windows.Forms.MenuItem();
			this.menuColumnWrapText = new System.Windows.Forms.MenuItem();
			this.menuColumnBestFit = new System.Windows.Forms.MenuItem();
			this.menuColumnSettings = new System.Windows.Forms.MenuItem();
			this.contextMenuTables = new System.Windows.Forms.ContextMenu();
			this.menuTablesSeparator1 = new System.Windows.Forms.MenuItem();
			this.menuMoreTables = new System.Windows.Forms.MenuItem();
			this.contextMenuCells = new System.Windows.Forms.ContextMenu();
			this.menuCellsCut = new System.Windows.Forms.MenuItem();
			this.menuCellsCopy = new System.Windows.Forms.MenuItem();
			this.menuCellsScrollTo = new System.Windows.Forms.MenuItem();
			this.menuCellsLevel = new System.Windows.Forms.MenuItem();
			this.menuCellsPaste = new System.Windows.Forms.MenuItem();
			this.menuCellsSeparator1 = new System.Windows.Forms.MenuItem();
			this.menuCellsNewItem = new System.Windows.Forms.MenuItem();
			this.menuCellsDeleteItem = new System.Windows.Forms.MenuItem();
			this.menuCellsSeparator2 = new System.Windows.Forms.MenuItem();
			this.menuCellsClearContents = new System.Windows.Forms.MenuItem();
			this.menuCellsSeparator3 = new System.Windows.Forms.MenuItem();
			this.menuCellsInformation = new System.Windows.Forms.MenuItem();
			this.menuCellsNotes = new System.Windows.Forms.MenuItem();
			this.menuCellsHyperlinkItem = new System.Windows.Forms.MenuItem();
			this.menuCellsHyperlinkOpen = new System.Windows.Forms.MenuItem();
			this.menuCellsHyperlinkOpenNew = new System.Windows.Forms.MenuItem();
			this.menuCellsHyperlinkCopy = new System.Windows.Forms.MenuItem();
			this.menuCellsHyperlinkAddToFavorites = new System.Windows.Forms.MenuItem();
			this.saveFavorites = new System.Windows.Forms.SaveFileDialog();
			this.c1TouchEventProvider1 = new C1.Win.TouchToolKit.C1TouchEventProvider();
			this.SuspendLayout();
			// 
			// hScrollBar
			// 
			this.hScrollBar.BackColor = System.Drawing.Color.White;
			this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hScrollBar.ForeColor = System.Drawing.Color.Black;
			this.hScrollBar.Location = new System.Drawing.Point(0, 400);
			this.hScrollBar.Name = "hScrollBar";
			this.hScrollBar.Size = new System.Drawing.Size(328, 16);
			this.hScrollBar.TabIndex = 0;
			this.hScrollBar.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);
			this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
			// 
			// imageListContext
			// 
			this.imageListContext.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListContext.ImageStream")));
			this.imageListContext.TransparentColor = System.Drawing.Color.White;
			this.imageListContext.Images.SetKeyName(0, "");
			this.imageListContext.Images.SetKeyName(1, "");
			this.imageListContext.Images.SetKeyName(2, "");
			this.imageListContext.Images.SetKeyName(3, "");
			// 
			// contextMenuColumns
			// 
			this.contextMenuColumns.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuColumnInsert,
            this.menuColumnHide,
            this.menuColumnSeparator1,
            this.menuColumnWrapText,
            this.menuColumnBestFit,
            this.menuColumnSettings,
            this.menuColumnSeparator2,
            this.menuColumnSort});
			this.contextMenuColumns.Popup += new System.EventHandler(this.contextMenuColumns_Popup);
			// 
			// menuColumnInsert
			// 
			this.menuColumnInsert.Index = 0;
			this.menuColumnInsert.Text = "Insert Column...";
			this.menuColumnInsert.Click += new System.EventHandler(this.menuColumnInsert_Click);
			// 
			// menuColumnHide
			// 
			this.menuColumnHide.Index = 1;
			this.menuColumnHide.Text = "Hide Column";
			this.menuColumnHide.Click += new System.EventHandler(this.menuColumnHide_Click);
			// 
			// menuColumnSeparator1
			// 
			this.menuColumnSeparator1.Index = 2;
			this.menuColumnSeparator1.Text = "-";
			// 
			// menuColumnWrapText
			// 
			this.menuColumnWrapText.Index = 3;
			this.menuColumnWrapText.Text = "Wrap Text";
			this.menuColumnWrapText.Click += new System.EventHandler(this.menuColumnWrapText_Click);
			// 
			// menuColumnBestFit
			// 
			this.menuColumnBestFit.Index = 4;
			this.menuColumnBestFit.Text = "Best Fit";
			this.menuColumnBestFit.Click += new System.EventHandler(this.menuColumnBestFit_Click);
			// 
			// menuColumnSettings
			// 
			this.menuColumnSettings.Index = 5;
			this.menuColumnSettings.Text = "Column Settings";
			this.menuColumnSettings.Click += new System.EventHandler(this.menuColumnSettings_Click);
			// 
			// menuColumnSeparator2
			// 
			this.menuColumnSeparator2.Index = 6;
			this.menuColumnSeparator2.Text = "-";
			// 
			// menuColumnSort
			// 
			this.menuColumnSort.Index = 7;
			this.menuColumnSort.Text = "Sort by...";
			this.menuColumnSort.Click += new System.EventHandler(this.menuColumnSort_Click);
			// 
			// contextMenuTables
			// 
			this.contextMenuTables.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuTablesSeparator1,
            this.menuMoreTables});
			this.contextMenuTables.Popup += new System.EventHandler(this.contextMenuTables_Popup);
			// 
			// menuTablesSeparator1
			// 
			this.menuTablesSeparator1.Index = 0;
			this.menuTablesSeparator1.Text = "-";
			// 
			// menuMoreTables
			// 
			this.menuMoreTables.Index = 1;
			this.menuMoreTables.Text = "More Tables...";
			this.menuMoreTables.Click += new System.EventHandler(this.menuMoreTables_Click);
			// 
			// contextMenuCells
			// 
			this.contextMenuCells.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuCellsCut,
            this.menuCellsCopy,
            this.menuCellsPaste,
            this.menuCellsSeparator1,
            this.menuCellsLevel,
            this.menuCellsScrollTo,
            this.menuCellsNewItem,
            this.menuCellsDeleteItem,
            this.menuCellsSeparator2,
            this.menuCellsInformation,
            this.menuCellsNotes});
			// 
			// menuCellsCut
			// 
			this.menuCellsCut.Text = "Cut Cell";
			this.menuCellsCut.Click += new System.EventHandler(this.menuCellsCut_Click);
			// 
			// menuCellsCopy
			// 
			this.menuCellsCopy.Text = "&Copy Cell";
			this.menuCellsCopy.Click += new System.EventHandler(this.menuCellsCopy_Click);
			// 
			// menuCellsPaste
			// 
			this.menuCellsPaste.Text = "Paste";
			this.menuCellsPaste.Click += new System.EventHandler(this.menuCellsPaste_Click);
			// 
			// menuCellsSeparator1
			// 
			this.menuCellsSeparator1.Text = "-";
			// 
			// menuCellsNewItem
			// 
			this.menuCellsNewItem.Text = "New Task";
			this.menuCellsNewItem.Click += new System.EventHandler(this.menuCellsNewItem_Click);
			// 
			// menuCellsScrollTo
			// 
			this.menuCellsScrollTo.Text = "Scroll To";
			this.menuCellsScrollTo.Click += new System.EventHandler(this.menuCellsScrollTo_Click);
			// 
			// menuCellsLevel
			// 
			this.menuCellsLevel.Text = "Scroll To";
			this.menuCellsLevel.Click += new System.EventHandler(this.MenuCellsLevel_Click);
			// 
			// menuCellsDeleteItem
			// 
			this.menuCellsDeleteItem.Text = "Delete Task";
			this.menuCellsDeleteItem.Click += new System.EventHandler(this.menuCellsDeleteItem_Click);
			// 
			// menuCellsSeparator2
			// 
			this.menuCellsSeparator2.Text = "-";
			// 
			// menuCellsClearContents
			// 
			this.menuCellsClearContents.Text = "Clear Contents";
			this.menuCellsClearContents.Click += new System.EventHandler(this.menuCellsClearContents_Click);
			// 
			// menuCellsSeparator3
			// 
			this.menuCellsSeparator3.Index = 8;
			this.menuCellsSeparator3.Text = "-";
			// 
			// menuCellsInformation
			// 
			this.menuCellsInformation.Text = "Task &Information...";
			this.menuCellsInformation.Click += new System.EventHandler(this.menuCellsInformation_Click);
			// 
			// menuCellsNotes
			// 
			this.menuCellsNotes.Text = "Task &Notes";
			this.menuCellsNotes.Click += new System.EventHandler(this.menuCellsNotes_Click);
			// 
			// menuCellsHyperlinkItem
			// 
			this.menuCellsHyperlinkItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuCellsHyperlinkOpen,
            this.menuCellsHyperlinkOpenNew,
            this.menuCellsHyperlinkCopy,
            this.menuCellsHyperlinkAddToFavorites});
			this.menuCellsHyperlinkItem.Text = "&Hyperlink...";
			// 
			// menuCellsHyperlinkOpen
			// 
			this.menuCellsHyperlinkOpen.Index = 0;
			this.menuCellsHyperlinkOpen.Text = "Open";
			this.menuCellsHyperlinkOpen.Click += new System.EventHandler(this.menuCellsHyperlinkOpen_Click);
			// 
			// menuCellsHyperlinkOpenNew
			// 
			this.menuCellsHyperlinkOpenNew.Index = 1;
			this.menuCellsHyperlinkOpenNew.Text = "Open in New &Window";
			this.menuCellsHyperlinkOpenNew.Click += new System.EventHandler(this.menuCellsHyperlinkOpenNew_Click);
			// 
			// menuCellsHyperlinkCopy
			// 
			this.menuCellsHyperlinkCopy.Index = 2;
			this.menuCellsHyperlinkCopy.Text = "&Copy Hyperlink";
			this.menuCellsHyperlinkCopy.Click += new System.EventHandler(this.menuCellsHyperlinkCopy_Click);
			// 
			// menuCellsHyperlinkAddToFavorites
			// 
			this.menuCellsHyperlinkAddToFavorites.Index = 3;
			this.menuCellsHyperlinkAddToFavorites.Text = "&Add to Favorites...";
			this.menuCellsHyperlinkAddToFavorites.Click += new System.EventHandler(this.menuCellsHyperlinkAddToFavorites_Click);
			// 
			// saveFavorites
			// 
			this.saveFavorites.Filter = "Internet Shortcuts (*.url)|*.url";
			// 
			// c1TouchEventProvider1
			// 
			this.c1TouchEventProvider1.ManipulationDelta += new System.EventHandler<C1.Win.TouchToolKit.ManipulationDeltaEventArgs>(this.c1TouchEventProvider1_ManipulationDelta);
			// 
			// GridControl
			// 
			this.Controls.Add(this.hScrollBar);
			this.c1TouchEventProvider1.SetEnableTouchEvents(this, true);
			this.Name = "GridControl";
			this.Size = new System.Drawing.Size(328, 416);
			this.Load += new System.EventHandler(this.GridControl_Load);
			this.ResumeLayout(false);

		}
		#endregion
		private void MenuCellsLevel_Click(object sender, EventArgs e)
		{
		}

		private void menuCellsScrollTo_Click(object sender, EventArgs e)
		{
			Global.app.activeView.ScrollToTask();
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			const int WM_MOUSEHWHEEL = 0x20e;
			if (m.Msg == WM_MOUSEHWHEEL)
			{
				m.Result = new System.IntPtr((short)((long)m.WParam >> 16) / 120);
				this.ScrollHTo(this.hScrollBar.Value + m.Result.ToInt32());
			}
		}
		
		public void ScrollHTo(int NewValue)
		{
			if (mView != null && mView.ScreenType == ScreenTypes.ResourceGraph)
				return;
			
			if (NewValue < this.hScrollBar.Minimum ||
			    NewValue > this.hScrollBar.Maximum - hScrollBar.LargeChange + 1)
				return;
			
			if (EditControl != null)
				CancelEditControl();
			
			this.hScrollBar.Value = NewValue;
		}
		
		private void hScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.Invalidate();
		}
		
		private void hScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_PlaceHolder != null)
			{
				if (FocusedCell != null && FocusedCell.PColumn.ColumnIndex > this.hScrollBar.Value)
				{
					m_PlaceHolder.Visible = true;
					RefreshPlaceHolderLocation();
				}
				else
				{
					m_PlaceHolder.Visible = false;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// Raise the BeforeExpand event.
		/// </summary>
		protected virtual void OnBeforeExpand(int e, object s = null)
		{
			if (BeforeExpand != null)
			{
				BeforeExpand(e);
			}

			var c = this.Expand(e, s);
			this.RaiseAfterExpand(e, c);
		}

		/// <summary>
		/// Raise the BeforeCollapse event.
		/// </summary>
		protected virtual void OnBeforeCollapse(int e, object s = null)
		{
			if (BeforeCollapse != null)
			{
				BeforeCollapse(e);
			}

			var c = this.Collapse(e, s);
			this.RaiseAfterCollapse(e, c);
		}

		/// <summary>
		/// Raise the AfterExpand event.
		/// </summary>
		protected virtual void OnAfterExpand(int e, int c)
		{
			if (AfterExpand != null)
			{
				AfterExpand(e, c);
			}
		}

		/// <summary>
		/// Raise the AfterCollapse event.
		/// </summary>
		protected virtual void OnAfterCollapse(int e, int c)
		{
			if (AfterCollapse != null)
			{
				AfterCollapse(e, c);
			}
		}

		/// <summary>
		/// Override OnPaintBackground to do nothing, OnPaint will draw everything.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		/// <summary>
		/// Override OnPaint, which draws the content of the control.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (IsCollaborative)
			{
				try
				{
					this.Draw(e.Graphics, e.ClipRectangle);
				}
				catch (System.Exception)
				{
				}
			}
			else
			{
				this.Draw(e.Graphics, e.ClipRectangle);
			}
		}
}
}
