/*
 * Shows, in two tabs, the links between tasks of an opened project file and tasks in other project
 * files, along with the differences found for each link. The constructor adds the columns, then
 * ProcessDifferences walks the file's external linked tasks and fills the predecessor and
 * successor list views through AddItem. AddItem records the link behind each row in a dictionary,
 * so the selection handlers and buttons can find it again through getActiveExternalLink. Accept
 * acts on that one link, Accept All acts on the whole file, and Browse recomputes differences
 * against another chosen file before both lists are rebuilt. Two flags set while processing decide
 * whether Accept All is enabled on each tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Velvario.GalraLix.Controls;

using EltaVo;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using ValdeTra.Support.Extensions;
using ValdeTra.src.support.Tracking;

namespace Velvario.GalraLix.Forms
{
    public class ExternalLinks :
        Form
    {
        /// <summary>
        /// Set to true while processing whenever a linked task reports successors, whether or not
        /// its links show differences; the shown code only ever sets it to true, including on
        /// reprocessing.
        /// </summary>
        private bool hasSuccesorDifferences = false;
        private bool hasPredecessorDifferences = false;

        private Dictionary<ListCell, ExternalLink> listCellToExternalLinkReferences =
            new Dictionary<ListCell, ExternalLink>();
        /// <summary>
        /// Maps each row written for a link to that link. Every row of a multi-difference link maps
        /// to the same link, so focusing any of them finds it. Heading rows that carry only a task
        /// ID and name have no entry here.
        /// </summary>
        private Dictionary<ListViewItem, ExternalLink> listItemToExternalLinkReferences =
            new Dictionary<ListViewItem, ExternalLink>();

        #region Constructor / Destructor

        /// <summary>
        /// The order matters here. InitializeComponent creates the controls that SetLanguage
        /// relabels. SetLanguage must run before AddColumnsToGrid, because the column headers take
        /// the header strings as they stand at that moment. The columns must exist before
        /// ProcessDifferences adds rows.
        /// </summary>
        public ExternalLinks(MPPFile mppFile)
        {
            // Reports the dialog as opened under its type name each time the form loads.
            Load += (s, e) =>
            {
                Tracking.Track_DialogOpened(GetType().Name);
            };

            this.InitializeComponent();
            this.mppFile = mppFile;
            this.SetLanguage();

            this.AddColumnsToGrid(this.listViewPredecessors);
            this.AddColumnsToGrid(this.listViewSuccessors);

            this.ProcessDifferences(mppFile);
            // The predecessor tab is shown first by default, so when it has rows only Accept All
            // needs setting.
            if (this.hasPredecessorDifferences)
                this.btnAcceptAll.Enabled = this.hasPredecessorDifferences;
            else if (this.hasSuccesorDifferences)
            {
                this.tabcExternalLinks.SelectTab(this.tabpSuccessors);
                this.btnAcceptAll.Enabled = this.hasPredecessorDifferences;
                // Calls the Selected handler directly with the successor tab at index 1. This sets
                // Accept All from the successor flag and clears the path and the Accept and Browse
                // buttons, since no row is focused yet.
                this.tabcExternalLinks_Selected(null, new TabControlEventArgs(this.tabpSuccessors,
                                                                              1, TabControlAction.Selected));
            }

            // Appends the project path to the title, whether that title is the designer text or
            // the localized one from SetLanguage.
            this.Text = this.Text + mppFile.ProjectPath;
        }

        #endregion

        #region OperatingWindows Overrides

        /// <summary>
        /// Load Event
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            // Running the base first raises Load, so the tracking handler runs before the tab
            // control is styled.
            base.OnLoad(e);
            this.SuspendLayout();    // only helps if using DoubleBuffered

            this.tabcExternalLinks.SetStyle();
            this.ResumeLayout();
        }

        #endregion

        #region Accessors
        #endregion

        #region Display Label Setup

        /// <summary>
        /// Default column headers, used as they are when no language dictionary is loaded;
        /// SetLanguage replaces them with localized text prefixed by a space.
        /// </summary>
        private string mID = "ID";
        private string mTask = "Task";
        private string mType = "Type";
        private string mDate = "Date";
        private string mCompleted = "% Comp.";
        private string mDifferences = "Differences";

        #endregion

        #region Process and Display DIfferences

        /// <summary>
        /// For each linked task, writes a heading row with its ID and name to each tab whose side
        /// it has, then rows for each of its links in the tab matching the link's type. For
        /// example, a link with three differences gives three rows: the first holds the task name,
        /// type, date, completion and the first difference text, and the next two hold only their
        /// difference text. A link without visible differences gets one row reading "None".
        /// </summary>
        private void ProcessDifferences(MPPFile mppFile)
        {
            // Values are taken from the non-generic SortedList in key order. With no list, both
            // views stay empty and both flags stay false.
            SortedList extLinkedTasks = mppFile.ExternalLinkedTasks;
            if (extLinkedTasks == null)
                return;

            foreach (ExternalLinkedTask externalLinkedTask in extLinkedTasks.GetValueList())
            {
                if (externalLinkedTask == null)
                    continue;

                if (externalLinkedTask.HasSuccessors())
                {
                    this.hasSuccesorDifferences = true;
                    this.AddItem(
                        externalLinkedTask.LinkedTask.ID.ToString(),
                        externalLinkedTask.LinkedTask.Name,
                        "",
                        "",
                        "",
                        "",
                        this.listViewSuccessors,
                        null);
                }
                if (externalLinkedTask.HasPredecessors())
                {
                    this.hasPredecessorDifferences = true;
                    this.AddItem(
                        externalLinkedTask.LinkedTask.ID.ToString(),
                        externalLinkedTask.LinkedTask.Name,
                        "",
                        "",
                        "",
                        "",
                        this.listViewPredecessors,
                        null);
                }

                List<ExternalLink> links = externalLinkedTask.ExternalLinks;

                foreach (ExternalLink link in links)
                {
                    // Stays true until the first row of this link is written; while true, the row
                    // also carries the task columns.
                    bool alreadyListed = true;

                    // A link flagged with visible differences but an empty Differences list writes
                    // no row at all.
                    if (link.HasVisibleDifferences)
                    {
                        foreach (Difference difference in link.Differences)
                        {
                            if (alreadyListed)
                            {
                                this.AddItem(
                                    "",
                                    link.LocalTask.Name,
                                    link.LinkingType,
                                    link.Date.ToString(),
                                    link.Completed.ToString(),
                                    difference.TextToDisplay,
                                    link.Type == LinkType.Predecessor
                                        ? this.listViewPredecessors
                                        : this.listViewSuccessors,
                                    link);

                                alreadyListed = false;
                            }
                            else
                            {
                                this.AddItem(
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    difference.TextToDisplay,
                                    link.Type == LinkType.Predecessor
                                        ? this.listViewPredecessors
                                        : this.listViewSuccessors,
                                    link);
                            }
                        }
                    }
                    else
                    {
                        this.AddItem(
                            "",
                            link.LocalTask.Name,
                            link.LinkingType,
                            link.Date.ToString(),
                            link.Completed.ToString(),
                            "None",
                            link.Type == LinkType.Predecessor
                                ? this.listViewPredecessors
                                : this.listViewSuccessors,
                            link);
                    }
                }
            }
        }

        /// <summary>
        /// Empties both lists and rebuilds them from the file's current state. Invalidate(true)
        /// repaints the child controls too.
        /// </summary>
        private void ReProcessDifferences(MPPFile mppFile)
        {
            this.listViewPredecessors.Items.Clear();
            this.listViewSuccessors.Items.Clear();
            this.ProcessDifferences(mppFile);
            this.Invalidate(true);
        }

        /// <summary>
        /// Widths are scaled and rounded up, so 30 at a scaling factor of 1.25 gives 37.5 and then
        /// 38. The column order here must match the sub-item order in AddItem.
        /// </summary>
        private void AddColumnsToGrid(ListView listView)
        {
            // seems to require last leftover pixel to be added for proper sizing
            listView.Columns.Add(this.mID,
                    (int)Math.Ceiling(30f * Global.app.ScalingFactor)
                );
            listView.Columns.Add(this.mTask,
                    (int)Math.Ceiling(160f * Global.app.ScalingFactor)
                );
            listView.Columns.Add(this.mType,
                    (int)Math.Ceiling(60f * Global.app.ScalingFactor)
                );
            listView.Columns.Add(this.mDate,
                    (int)Math.Ceiling(135f * Global.app.ScalingFactor)
                );
            listView.Columns.Add(this.mCompleted,
                    (int)Math.Ceiling(60f * Global.app.ScalingFactor)
                );
            listView.Columns.Add(this.mDifferences,
                    (int)Math.Ceiling(140f * Global.app.ScalingFactor)
                );
        }

        /// <summary>
        /// The first value becomes the item text in the ID column and the rest follow as sub-items
        /// in column order. Only rows with a source link go into the dictionary; each item is new,
        /// so Add never meets a duplicate key.
        /// </summary>
        private void AddItem(string mIDValue,
                             string mTaskValue,
                             string mTypeValue,
                             string mDateValue,
                             string mCompletedValue,
                             string mDifferencesValue,
                             ListView listView,
                             ExternalLink sourceLink)
        {
            ListViewItem newItem = new ListViewItem(mIDValue);

            if(sourceLink != null)
                this.listItemToExternalLinkReferences.Add(newItem, sourceLink);

            newItem.SubItems.Add(mTaskValue);
            newItem.SubItems.Add(mTypeValue);
            newItem.SubItems.Add(mDateValue);
            newItem.SubItems.Add(mCompletedValue);
            newItem.SubItems.Add(mDifferencesValue);
            listView.Items.Add(newItem);
        }

        #endregion

        #region Action handling

        /// <summary>
        /// Takes the focused row of the list on the shown tab and returns its link. It returns null
        /// when nothing is focused, or when the focused row is a heading row, because TryGetValue
        /// then leaves the link null.
        /// </summary>
        private ExternalLink getActiveExternalLink()
        {
            TabPage selectedTab = this.tabcExternalLinks.SelectedTab;
            ListViewItem viewItem = null;

            if (selectedTab.Equals(this.tabpPredecessors))
            {
                viewItem = this.listViewPredecessors.FocusedItem;
            }
            if (selectedTab.Equals(this.tabpSuccessors))
            {
                viewItem = this.listViewSuccessors.FocusedItem;
            }

            if (viewItem == null)
                return null;

            ExternalLink link;
            this.listItemToExternalLinkReferences.TryGetValue(viewItem, out link);

            return link;
        }

        /// <summary>
        /// Acts on every difference in the file regardless of the shown tab; the lists are not
        /// rebuilt here.
        /// </summary>
        private void btnAcceptAll_Click(object sender, EventArgs e)
        {
            this.mppFile.AcceptAllDifferences();
        }

        /// <summary>
        /// Nothing happens when the focused row is a heading row or no row is focused.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            ExternalLink activeLink = this.getActiveExternalLink();
            if (activeLink != null)
                activeLink.AcceptDifferences();
        }

        #endregion

        #region Events handling

        /// <summary>
        /// Accept All follows the flag of the tab now shown. Accept, Browse and the path label
        /// follow whether that tab's focused row maps to a link, and the path is cut to 100
        /// characters.
        /// </summary>
        private void tabcExternalLinks_Selected(object sender,
                                                TabControlEventArgs e)
        {
            if (e.TabPage == this.tabpPredecessors)
                this.btnAcceptAll.Enabled = this.hasPredecessorDifferences;
            if (e.TabPage == this.tabpSuccessors)
                this.btnAcceptAll.Enabled = this.hasSuccesorDifferences;

            ExternalLink link = this.getActiveExternalLink();
            if (link == null)
            {
                this.lblPathValue.Text = "";
                this.btnAccept.Enabled = false;
                this.btnBrowse.Enabled = false;
            }
            else
            {
                this.btnAccept.Enabled = true;
                this.btnBrowse.Enabled = true;
                this.lblPathValue.Text = this.TruncatePath(
                        link.LocalTask.ExternalProjectPath, 100);
            }
        }

        /// <summary>
        /// Uses the focused item rather than the event's item, so deselection events also refresh
        /// the display. Sub-item 1 is the Task column: the linked task name on heading rows, the
        /// local task name on a link's first row, and empty on its further difference rows.
        /// </summary>
        private void listView_ItemSelectionChanged(object sender,
                                                   ListViewItemSelectionChangedEventArgs e)
        {
            if (sender is ListView)
            {
                ListView listView = sender as ListView;
                ListViewItem selectedItem = listView.FocusedItem;

                if (selectedItem == null)
                    return;

                // The text box is disabled, so it only displays the task text and cannot edit it.
                if (listView == this.listViewPredecessors)
                    this.tbCellContentPredecessors.Text = selectedItem.SubItems[1].Text;
                if (listView == this.listViewSuccessors)
                    this.tbCellContentSuccessors.Text = selectedItem.SubItems[1].Text;


                ExternalLink link = this.getActiveExternalLink();
                if (link == null)
                {
                    this.lblPathValue.Text = "";
                    this.btnAccept.Enabled = false;
                    this.btnBrowse.Enabled = false;
                }
                else
                {
                    this.btnAccept.Enabled = true;
                    this.btnBrowse.Enabled = true;
                    this.lblPathValue.Text = this.TruncatePath(
                            link.LocalTask.ExternalProjectPath, 100);
                }
            }
        }

        /// <summary>
        /// Lets the user choose an existing .mpp file for the focused link. On OK, the external
        /// differences are recomputed between the link's current external project path and the
        /// chosen file, together with the global project, and then both lists are rebuilt. On
        /// Cancel nothing changes.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            ExternalLink link = this.getActiveExternalLink();
            if (link == null)
                return;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Browse";
            dlg.Filter = "Project files (*.mpp)|*.mpp";
            dlg.FileName = "";
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                ExternalTasks.ReComputeExternalDifferences(
                    this.mppFile,
                    link.LocalTask.ExternalProjectPath,
                    dlg.FileName,
                    Global.app.GetGlobalMPP()
                );
                this.ReProcessDifferences(this.mppFile);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Escape with no modifier keys closes the dialog with Cancel.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // ESCAPE
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }

            // Enter accepts all differences in the file and closes with OK. This happens whichever
            // tab is shown and whether or not Accept All is enabled, but on a focused Close button
            // Enter is left to that button.
            if (ModifierKeys == Keys.None && keyData == Keys.Return && this.ActiveControl != this.btnClose)
            {
                this.DialogResult = DialogResult.OK;
                this.btnAcceptAll_Click(this, new EventArgs());
                this.Close();
                return true;
            }

            // Any other key, or Escape and Enter held with a modifier, gets the normal dialog key
            // handling.
            return base.ProcessDialogKey(keyData);
        }

        #endregion

        #region Language Support

        /// <summary>
        /// Returns early without a language dictionary, leaving the designer texts and the default
        /// headers. Otherwise each label is looked up by key, and the column headers get a leading
        /// space.
        /// </summary>
        private void SetLanguage()
        {
            if (Global.lang == null)
                return;

            this.Text =
                Global.lang.FENVEVEXDictionary["kFRMExternalLinks"].ToString();
            this.tabpPredecessors.Text =
                Global.lang.FENVEVEXDictionary["kFRMExternalLinks_PredecessorsTab"].ToString();
            this.tabpSuccessors.Text =
                Global.lang.FENVEVEXDictionary["kFRMExternalLinks_SuccessorsTab"].ToString();
            this.btnAccept.Text =
                Global.lang.FENVEVEXDictionary["kFRMExternalLinks_Accept"].ToString();
            this.btnAcceptAll.Text =
                Global.lang.FENVEVEXDictionary["kFRMExternalLinks_All"].ToString();
            this.btnBrowse.Text =
                Global.lang.FENVEVEXDictionary["kFRMExternalLinks_Browse"].ToString();
            this.btnClose.Text =
                Global.lang.FENVEVEXDictionary["kFile_Close"].ToString();
            this.lblPathLabel.Text =
                Global.lang.FENVEVEXDictionary["kFRMExternalLinks_Path"].ToString();

            this.mID =
                " " + Global.lang.FENVEVEXDictionary["TASK_ID"].ToString();
            this.mTask =
                " " + Global.lang.FENVEVEXDictionary["kFRMTableMore_Task"].ToString();
            this.mType =
                " " + Global.lang.FENVEVEXDictionary["TASK_TYPE"].ToString();
            this.mDate =
                " " + Global.lang.FENVEVEXDictionary["kFRMODBC_DSA_Drivers_Date"].ToString();
            this.mCompleted =
                " " + Global.lang.FENVEVEXDictionary["kFRMExternalLinks_Completed"].ToString();
            this.mDifferences =
                " " + Global.lang.FENVEVEXDictionary["kFRMExternalLinks_Differences"].ToString();

            return;
        }

        #endregion

        #region Display Utility Methods

        /// <summary>
        /// Truncate the path and file name of a file with out explicitly spell out directories
        /// and DO NOT omit the file name. Any directories that are truncated will be displayed
        /// with ellipses. If even the file name with no directories exceeds the truncation
        /// length, then the file name will be returned without inserted ellipses.
        /// </summary>
        /// <param name="filename">the path and file name to truncate</param>
        /// <param name="charlimit">the length at which to truncate the filename</param>
        /// <returns>the truncated path and file name</returns>
        private string TruncatePath(string filename,
                                    int charlimit)
        {
            if (filename == null)
                return "";

            string rString = filename;
            if (filename.Length > charlimit)
            {
                FileInfo path = new FileInfo(filename);
                if (path.Name.Length > charlimit)
                {
                    rString = path.Name;
                }
                else
                {
                    rString = path.FullName.Substring(0, 3) + @"...\"; //  "C:\..." or "Z:\..."
                    DirectoryInfo currentDir = path.Directory;
                    List<string> reverseDirList = new List<string>();
                    // Walks upward from the file's own directory, adding names while they fit; it
                    // stops before the root, whose Parent is null.
                    for (int i = rString.Length + path.Name.Length;
                             currentDir.Parent != null &&
                             i + currentDir.Name.Length < charlimit;
                             i += currentDir.Name.Length + 1,
                                currentDir = currentDir.Parent)
                    {
                        reverseDirList.Add(currentDir.Name);
                    }
                    // The names were collected nearest first, so reversing them restores top-down
                    // order.
                    reverseDirList.Reverse();
                    foreach (string dir in reverseDirList)
                    {
                        rString = rString + dir + @"\";
                    }
                    rString = rString + path.Name;
                }
            }
            return rString;
        }

        #endregion

        #region Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.tabcExternalLinks = new TalvaDor.HTabControl();
            this.tabpPredecessors = new System.Windows.Forms.TabPage();
            this.listViewPredecessors = new System.Windows.Forms.ListView();
            this.tbCellContentPredecessors = new TalvaDor.HTextBox();
            this.tabpSuccessors = new System.Windows.Forms.TabPage();
            this.listViewSuccessors = new System.Windows.Forms.ListView();
            this.tbCellContentSuccessors = new TalvaDor.HTextBox();
            this.btnAccept = new TalvaDor.HButton();
            this.btnAcceptAll = new TalvaDor.HButton();
            this.btnBrowse = new TalvaDor.HButton();
            this.btnClose = new TalvaDor.HButton();
            this.lblPathLabel = new TalvaDor.HLabel();
            this.lblPathValue = new TalvaDor.HLabel();
            this.tabcExternalLinks.SuspendLayout();
            this.tabpPredecessors.SuspendLayout();
            this.tabpSuccessors.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabcExternalLinks
            // 
            this.tabcExternalLinks.Controls.Add(this.tabpPredecessors);
            this.tabcExternalLinks.Controls.Add(this.tabpSuccessors);
            this.tabcExternalLinks.Location = new System.Drawing.Point(11, 12);
            this.tabcExternalLinks.Name = "tabcExternalLinks";
            this.tabcExternalLinks.SelectedIndex = 0;
            this.tabcExternalLinks.Size = new System.Drawing.Size(604, 274);
            this.tabcExternalLinks.TabIndex = 0;
            this.tabcExternalLinks.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabcExternalLinks_Selected);
            // 
            // tabpPredecessors
            // 
            this.tabpPredecessors.AutoScroll = true;
            this.tabpPredecessors.Controls.Add(this.listViewPredecessors);
            this.tabpPredecessors.Controls.Add(this.tbCellContentPredecessors);
            this.tabpPredecessors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabpPredecessors.Location = new System.Drawing.Point(4, 22);
            this.tabpPredecessors.Name = "tabpPredecessors";
            this.tabpPredecessors.Padding = new System.Windows.Forms.Padding(3);
            this.tabpPredecessors.Size = new System.Drawing.Size(596, 248);
            this.tabpPredecessors.TabIndex = 0;
            this.tabpPredecessors.Text = "External Predecessors";
            this.tabpPredecessors.UseVisualStyleBackColor = true;
            // 
            // listViewPredecessors
            // 
            this.listViewPredecessors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPredecessors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewPredecessors.FullRowSelect = true;
            this.listViewPredecessors.HideSelection = false;
            this.listViewPredecessors.Location = new System.Drawing.Point(3, 24);
            this.listViewPredecessors.MultiSelect = false;
            this.listViewPredecessors.Name = "listViewPredecessors";
            this.listViewPredecessors.Size = new System.Drawing.Size(590, 221);
            this.listViewPredecessors.TabIndex = 8;
            this.listViewPredecessors.UseCompatibleStateImageBehavior = false;
            this.listViewPredecessors.View = System.Windows.Forms.View.Details;
            this.listViewPredecessors.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
            // 
            // tbCellContentPredecessors
            // 
            this.tbCellContentPredecessors.BackColor = System.Drawing.Color.White;
            this.tbCellContentPredecessors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCellContentPredecessors.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbCellContentPredecessors.Enabled = false;
            this.tbCellContentPredecessors.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbCellContentPredecessors.Location = new System.Drawing.Point(3, 3);
            this.tbCellContentPredecessors.Name = "tbCellContentPredecessors";
            this.tbCellContentPredecessors.Size = new System.Drawing.Size(590, 21);
            this.tbCellContentPredecessors.TabIndex = 1;
            // 
            // tabpSuccessors
            // 
            this.tabpSuccessors.Controls.Add(this.listViewSuccessors);
            this.tabpSuccessors.Controls.Add(this.tbCellContentSuccessors);
            this.tabpSuccessors.Location = new System.Drawing.Point(4, 22);
            this.tabpSuccessors.Name = "tabpSuccessors";
            this.tabpSuccessors.Padding = new System.Windows.Forms.Padding(3);
            this.tabpSuccessors.Size = new System.Drawing.Size(596, 248);
            this.tabpSuccessors.TabIndex = 1;
            this.tabpSuccessors.Text = "External Successors";
            this.tabpSuccessors.UseVisualStyleBackColor = true;
            // 
            // listViewSuccessors
            // 
            this.listViewSuccessors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSuccessors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSuccessors.FullRowSelect = true;
            this.listViewSuccessors.HideSelection = false;
            this.listViewSuccessors.Location = new System.Drawing.Point(3, 24);
            this.listViewSuccessors.MultiSelect = false;
            this.listViewSuccessors.Name = "listViewSuccessors";
            this.listViewSuccessors.Size = new System.Drawing.Size(590, 221);
            this.listViewSuccessors.TabIndex = 9;
            this.listViewSuccessors.UseCompatibleStateImageBehavior = false;
            this.listViewSuccessors.View = System.Windows.Forms.View.Details;
            this.listViewSuccessors.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
            // 
            // tbCellContentSuccessors
            // 
            this.tbCellContentSuccessors.BackColor = System.Drawing.Color.White;
            this.tbCellContentSuccessors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCellContentSuccessors.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbCellContentSuccessors.Enabled = false;
            this.tbCellContentSuccessors.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbCellContentSuccessors.Location = new System.Drawing.Point(3, 3);
            this.tbCellContentSuccessors.Name = "tbCellContentSuccessors";
            this.tbCellContentSuccessors.Size = new System.Drawing.Size(590, 21);
            this.tbCellContentSuccessors.TabIndex = 5;
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAccept.Enabled = false;
            this.btnAccept.Location = new System.Drawing.Point(7, 321);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "&Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnAcceptAll
            // 
            this.btnAcceptAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAcceptAll.Location = new System.Drawing.Point(88, 321);
            this.btnAcceptAll.Name = "btnAcceptAll";
            this.btnAcceptAll.Size = new System.Drawing.Size(75, 23);
            this.btnAcceptAll.TabIndex = 3;
            this.btnAcceptAll.Text = "A&ll";
            this.btnAcceptAll.UseVisualStyleBackColor = true;
            this.btnAcceptAll.Click += new System.EventHandler(this.btnAcceptAll_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBrowse.Enabled = false;
            this.btnBrowse.Location = new System.Drawing.Point(169, 321);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(542, 321);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblPathLabel
            // 
            this.lblPathLabel.AutoSize = true;
            this.lblPathLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathLabel.Location = new System.Drawing.Point(8, 297);
            this.lblPathLabel.Name = "lblPathLabel";
            this.lblPathLabel.Size = new System.Drawing.Size(33, 13);
            this.lblPathLabel.TabIndex = 6;
            this.lblPathLabel.Text = "Path:";
            // 
            // lblPathValue
            // 
            this.lblPathValue.AutoEllipsis = true;
            this.lblPathValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPathValue.Location = new System.Drawing.Point(46, 297);
            this.lblPathValue.Name = "lblPathValue";
            this.lblPathValue.Size = new System.Drawing.Size(569, 13);
            this.lblPathValue.TabIndex = 7;
            // 
            // ExternalLinks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(628, 354);
            this.Controls.Add(this.lblPathValue);
            this.Controls.Add(this.lblPathLabel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnAcceptAll);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.tabcExternalLinks);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExternalLinks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.DoubleBuffered = true;       // remove flicker when repainting
            this.Text = " Links Between Projects";
            this.tabcExternalLinks.ResumeLayout(false);
            this.tabpPredecessors.ResumeLayout(false);
            this.tabpPredecessors.PerformLayout();
            this.tabpSuccessors.ResumeLayout(false);
            this.tabpSuccessors.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        private TalvaDor.HTabControl tabcExternalLinks;
        private System.Windows.Forms.TabPage tabpPredecessors;
        private TalvaDor.HButton btnAccept;
        private TalvaDor.HButton btnAcceptAll;
        private TalvaDor.HButton btnBrowse;
        private TalvaDor.HButton btnClose;
        private TalvaDor.HLabel lblPathLabel;
        private TalvaDor.HLabel lblPathValue;
        private TalvaDor.HTextBox tbCellContentPredecessors;
        private System.Windows.Forms.TabPage tabpSuccessors;
        private TalvaDor.HTextBox tbCellContentSuccessors;
        /// <summary>
        /// Both list views share listView_ItemSelectionChanged, which tells them apart by
        /// reference.
        /// </summary>
        private System.Windows.Forms.ListView listViewPredecessors;
        private System.Windows.Forms.ListView listViewSuccessors;



        /// <summary>
        /// Set in the constructor and read by the Accept All and Browse handlers.
        /// </summary>
        private MPPFile mppFile;
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
