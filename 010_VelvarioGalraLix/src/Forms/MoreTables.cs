/*
 * A dialog that lists the project file's tables of the active view's item kind, lets the user
 * create, edit or copy a table through TableDefinition, and applies the chosen table to the active
 * view. The constructor reads the file, item type and current table name from Global.app.
 * ConstructList then splits the file's tables into two sorted name lists by ResourceFlag and binds
 * the one matching mType. The radio buttons are hidden, so the list never switches kind. After an
 * OK result, the New, Edit and Copy handlers each rebuild the lists and reselect the affected
 * table by name.
 */
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;
using ValdeTra.src.support.Tracking;
using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.Forms
{
	// Dialog for selecting, applying and managing tables
	public class MoreTables : System.Windows.Forms.Form
	{
        // Declarations
        private ValdeTra.Support.Collections.ArrayList TaskTablesNames;
        /// <summary>
        /// These two lists hold the names of task tables and resource tables, refilled by
        /// ConstructList and used in turn as the list box's DataSource.
        /// </summary>
        private ValdeTra.Support.Collections.ArrayList ResourceTablesNames;
        private ValdeTra.Mpp.MPPFile mFile;
        /// <summary>
        /// Decides which name list is bound and whether Apply is enabled.
        /// </summary>
        private ValdeTra.Mpp.ClassType mType;
        /// <summary>
        /// The active view's table name when the dialog opened, used only to choose the first
        /// selection.
        /// </summary>
        private string mSelectedTable;
        private TalvaDor.HLabel labelTables;
        private TalvaDor.HRadioButton radioButtonTask;
        private TalvaDor.HRadioButton radioButtonResource;
        private TalvaDor.HListBox listBoxTables;
        private TalvaDor.HButton buttonApply;
        private TalvaDor.HButton buttonCancel;
        private TalvaDor.HButton buttonHelp;
        private TalvaDor.HButton buttonNew;
        private TalvaDor.HButton buttonEdit;
        private TalvaDor.HButton buttonCopy;

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		public MoreTables()
		{
            // Tracking happens when the form loads, not when it is constructed.
            Load += (s, e) => {
                Tracking.Track_DialogOpened(GetType().Name);
            };

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

			// These values are read once here, so the dialog works against the file and view
			// active at construction.
			mFile = Global.app.mFile;
			mType = Global.app.activeView.View.ItemsType; // Either task or resource
			mSelectedTable = Global.app.activeView.View.TableName;

			TaskTablesNames = new ArrayList();
			ResourceTablesNames = new ArrayList();
			// Must follow InitializeComponent and the creation of both lists, since it clears the
			// lists and sets listBoxTables.DataSource.
			ConstructList();

            // Checking a button raises its CheckedChanged handler, which rebinds the list, enables
            // Apply and selects index 0. Only the active kind's button goes from false to true, so
            // exactly one handler runs.
            radioButtonResource.Checked = radioButtonResource.Enabled = (mType == ValdeTra.Mpp.ClassType.Resource); // Enabled
            radioButtonTask.Checked = radioButtonTask.Enabled = (mType == ValdeTra.Mpp.ClassType.Task); // Enabled

            // Hiding both buttons keeps the user on the active view's kind, so Apply stays
            // enabled.
            radioButtonResource.Visible = radioButtonTask.Visible = false;

            // Runs after the CheckedChanged handler, so the current table overrides the index 0
            // chosen there.
            if (mSelectedTable != string.Empty)
            {
                listBoxTables.SelectedItem = mSelectedTable;
            }
            else
            {
                listBoxTables.SelectedIndex = 0;
            }

            // With false, the texts are replaced only when Global.Language is not "En".
            SetLanguage(false);

        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelTables = new TalvaDor.HLabel();
            this.radioButtonTask = new TalvaDor.HRadioButton();
            this.radioButtonResource = new TalvaDor.HRadioButton();
            this.listBoxTables = new TalvaDor.HListBox();
            this.buttonApply = new TalvaDor.HButton();
            this.buttonCancel = new TalvaDor.HButton();
            this.buttonHelp = new TalvaDor.HButton();
            this.buttonNew = new TalvaDor.HButton();
            this.buttonEdit = new TalvaDor.HButton();
            this.buttonCopy = new TalvaDor.HButton();
            this.SuspendLayout();
            // 
            // labelTables
            // 
            this.labelTables.Location = new System.Drawing.Point(10, 8);
            this.labelTables.Name = "labelTables";
            this.labelTables.Size = new System.Drawing.Size(64, 20);
            this.labelTables.TabIndex = 0;
            this.labelTables.Text = "Tables:";
            this.labelTables.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButtonTask
            // 
            this.radioButtonTask.AutoSize = true;
            this.radioButtonTask.Checked = false;
            this.radioButtonTask.Location = new System.Drawing.Point(79, 11);
            this.radioButtonTask.Name = "radioButtonTask";
            this.radioButtonTask.Size = new System.Drawing.Size(52, 16);
            this.radioButtonTask.TabIndex = 0;
            this.radioButtonTask.Text = "Task";
            this.radioButtonTask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonTask.UseVisualStyleBackColor = false;
            this.radioButtonTask.CheckedChanged += new System.EventHandler(this.radioButtonTask_CheckedChanged);
            // 
            // radioButtonResource
            // 
            this.radioButtonResource.AutoSize = true;
            this.radioButtonResource.Checked = false;
            this.radioButtonResource.Location = new System.Drawing.Point(151, 11);
            this.radioButtonResource.Name = "radioButtonResource";
            this.radioButtonResource.Size = new System.Drawing.Size(75, 16);
            this.radioButtonResource.TabIndex = 1;
            this.radioButtonResource.Text = "Resource";
            this.radioButtonResource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioButtonResource.UseVisualStyleBackColor = false;
            this.radioButtonResource.CheckedChanged += new System.EventHandler(this.radioButtonResource_CheckedChanged);
            // 
            // listBoxTables
            // 
            this.listBoxTables.Location = new System.Drawing.Point(10, 32);
            this.listBoxTables.Name = "listBoxTables";
            this.listBoxTables.Size = new System.Drawing.Size(217, 121);
            this.listBoxTables.TabIndex = 2;
            // 
            // buttonApply
            // 
            this.buttonApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonApply.Location = new System.Drawing.Point(152, 167);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 6;
            this.buttonApply.Text = "Apply";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(237, 167);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(10, 167);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.Text = "Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(237, 32);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 3;
            this.buttonNew.Text = "New...";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(237, 64);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 4;
            this.buttonEdit.Text = "Edit...";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(237, 96);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(75, 23);
            this.buttonCopy.TabIndex = 5;
            this.buttonCopy.Text = "Copy...";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // MoreTables
            // 
            this.AcceptButton = this.buttonApply;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(322, 200);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.listBoxTables);
            this.Controls.Add(this.radioButtonResource);
            this.Controls.Add(this.radioButtonTask);
            this.Controls.Add(this.labelTables);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoreTables";
            this.ShowInTaskbar = false;
            this.Text = "More Tables";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Control event handlers
        private void radioButtonTask_CheckedChanged(System.Object sender, System.EventArgs e)
		{
            if (radioButtonTask.Checked)
			{
                // Apply is enabled only when the shown kind matches the active view's kind.
                buttonApply.Enabled = mType == ValdeTra.Mpp.ClassType.Task; // Can only apply active view
                listBoxTables.DataSource = TaskTablesNames;
                if (TaskTablesNames.Count > 0)
				{
                    listBoxTables.SelectedIndex = 0;
				}
			}
		}

        private void radioButtonResource_CheckedChanged(System.Object sender, System.EventArgs e)
		{
            if (radioButtonResource.Checked)
			{
                buttonApply.Enabled = mType == ValdeTra.Mpp.ClassType.Resource; // Can only apply active view
                listBoxTables.DataSource = ResourceTablesNames;
                if (ResourceTablesNames.Count > 0)
				{
                    listBoxTables.SelectedIndex = 0;
				}
			}
		}

        /// <summary>
        /// Records the activity first, then sets the view's table and calls SetRel with the file.
        /// The button's DialogResult of OK closes the form afterwards.
        /// </summary>
        private void buttonApply_Click(System.Object sender, System.EventArgs e)
		{
            mFile.UserActivityHistory.AddApplyTableActivity(listBoxTables.SelectedItem.ToString());

            // Apply to active view
			Global.app.activeView.View.TableName = listBoxTables.SelectedItem.ToString();
			Global.app.activeView.View.SetRel(mFile);
		}

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens the help link returned by the link builder in the shell's default handler.
            System.Diagnostics.Process.Start(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(141));
        }

        private void buttonNew_Click(System.Object sender, System.EventArgs e)
		{
			ValdeTra.Mpp.Table table = null;

			// Name of new table
			string name = "";
			int i = 1;
            ArrayList list = ((ArrayList)listBoxTables.DataSource);
			// Finds the first "Table N" not in the bound list. For example, with "Table 1" and
			// "Table 2" present, i stops at 3 and gives "Table 3".
			for (; list.Contains("Table " + i.ToString());i++);
			name = "Table " + i.ToString();

			// Create and add new table
			table = new ValdeTra.Mpp.Table();
			table.Name = name;
            // Follows the hidden radio state, which mirrors mType.
            table.ResourceFlag = radioButtonResource.Checked;
			TableDefinition td = new TableDefinition(table, mFile.Tables);
			// Only an OK result refreshes the list. On cancel, this dialog's state is left as it
			// was.
			if (td.ShowDialog() == DialogResult.OK)
			{
				ConstructList();
                listBoxTables.SelectedItem = table.Name;
			}
			td.Dispose();
		}

        private void buttonEdit_Click(System.Object sender, System.EventArgs e)
		{
			ValdeTra.Mpp.Table table = null;

			// Find selected table and enter definition
			string name = "";
            name = listBoxTables.SelectedItem.ToString();

            // Matches both name and kind, because a task table and a resource table may share a
            // name.
            foreach (ValdeTra.Mpp.Table t in mFile.Tables)
            {
            	if (t.Name == name && t.ResourceFlag == radioButtonResource.Checked)
            	{
            		table = t;
            		break;
            	}
            }

            TableDefinition td = new TableDefinition(table, mFile.Tables);
			if (td.ShowDialog() == DialogResult.OK)
			{
				ConstructList();
                // table.Name is read after the definition dialog, since the user may have renamed
                // it there. name still holds the old name for the check below.
                listBoxTables.SelectedItem = table.Name;
				// When the edited table is the active view's table, the view keeps its table
				// under a changed name. Unlike Apply, SetRel is not called here.
				if (Global.app.activeView.View.TableName == name)
				{
					Global.app.activeView.View.TableName = table.Name;
				}
			}
			td.Dispose();
		}

        private void buttonCopy_Click(System.Object sender, System.EventArgs e)
		{
			ValdeTra.Mpp.Table table = null;

			// Create copy of selected table and add it to the end of list
			string copyName = "";
            string fromName = listBoxTables.SelectedItem.ToString();
            ArrayList list = (ArrayList)listBoxTables.DataSource;
            // Uses "Copy of X" unless that name is already listed, and then falls back to the
            // first free "Table N". For example, copying "Entry" when "Copy of Entry" and "Table
            // 1" exist gives "Table 2".
            if (list.Contains("Copy of " + fromName))
			{
				int i = 1;
				for (; list.Contains("Table " + i.ToString());i++);
                copyName = "Table " + i.ToString();
			}
			else
			{
                copyName = "Copy of " + fromName;
			}

			ValdeTra.Mpp.Table from = null;

            foreach (ValdeTra.Mpp.Table t in mFile.Tables)
            {
                if (t.Name == fromName && t.ResourceFlag == radioButtonResource.Checked)
            	{
            		from = t;
            		break;
            	}
            }

            // The clone is renamed and hidden from the menu before the definition dialog opens.
            table = (Table)from.Clone();
			table.Name = copyName;
			table.ShowInMenu = false;
			TableDefinition td = new TableDefinition(table, mFile.Tables);
			if (td.ShowDialog() == DialogResult.OK)
			{
				ConstructList();
                listBoxTables.SelectedItem = table.Name;
			}
			td.Dispose();
		}

        protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape with no modifier closes with Cancel. Returning true marks the key as handled
			// so the base class does not process it again.
			if ((ModifierKeys == 0) && (keyData == Keys.Escape))
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return true;
			}
			// Apply
			if ((ModifierKeys == 0) && (keyData == Keys.Enter) && (ActiveControl != buttonCancel) && (ActiveControl != buttonHelp))
			{
				DialogResult = DialogResult.OK;
				buttonApply_Click(this, new EventArgs());
				Close();
				return true;
			}
			// Every other key goes to the default dialog key handling.
			return base.ProcessDialogKey(keyData);
		}
		#endregion

		private void ConstructList() // Tasks and resource tables may have same names but differ in other ways, thus two list.
		{
            // Detaches the list box before the bound lists are cleared and refilled.
            listBoxTables.DataSource = null; // Clear
			TaskTablesNames.Clear();
			ResourceTablesNames.Clear();
            foreach (ValdeTra.Mpp.Table t in mFile.Tables)
			{
                // Tables with a null or empty name are left out of both lists.
                if ((t.Name != null) && (t.Name != string.Empty))
				{
                    if (t.ResourceFlag)
					{
						ResourceTablesNames.Add(t.Name);
					}
					else
					{
						TaskTablesNames.Add(t.Name);
					}
				}
			}

            // Both lists are sorted with NamesComparer, so the order does not depend on the order
            // of mFile.Tables.
            TaskTablesNames.Sort(new ValdeTra.Mpp.NamesComparer());
            ResourceTablesNames.Sort(new ValdeTra.Mpp.NamesComparer());

            // Binds by mType, not by the radio state, which matches because the radios follow
            // mType.
            listBoxTables.DataSource = mType == ValdeTra.Mpp.ClassType.Task ? TaskTablesNames : ResourceTablesNames;
        }


        /// <summary>
        /// Sets the language settings for the form
        /// </summary>
        /// <param name="ByPass"></param>
        public void SetLanguage(bool ByPass)
        {
            // ByPass true forces the lookup. With false, it happens only when the language is not
            // "En".
            if (ByPass | (!ByPass & Global.Language != "En"))
            {
                // Each text is read from the language dictionary by its key.
                this.Text = Global.lang.FENVEVEXDictionary["kTableMore"].ToString();
                labelTables.Text = Global.lang.FENVEVEXDictionary["kFRMTableMore_Tables"].ToString();
                radioButtonTask.Text = Global.lang.FENVEVEXDictionary["kFRMTableMore_Task"].ToString();
                radioButtonResource.Text = Global.lang.FENVEVEXDictionary["kFRMTableMore_Resource"].ToString();
                buttonNew.Text = Global.lang.FENVEVEXDictionary["kFRMTableMore_New"].ToString();
                buttonEdit.Text = Global.lang.FENVEVEXDictionary["kFRMTableMore_Edit"].ToString();
                buttonCopy.Text = Global.lang.FENVEVEXDictionary["kFRMTableMore_Copy"].ToString();
                buttonApply.Text = Global.lang.FENVEVEXDictionary["kApply"].ToString();
                buttonCancel.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
                buttonHelp.Text = Global.lang.FENVEVEXDictionary["kHelp"].ToString();
            }
        }
    }
}
