/*
 * A modal dialog edits one column of a grid table, or builds a new column for insertion. The
 * constructor fills the controls from the passed column, or from a default new column when
 * inserting. It uses task or resource field lists, chosen by the table's resource flag. OK and
 * Best Fit write the control values back into the column and register undo actions, then insert
 * the column at the saved index when inserting. Best Fit also fits the width of the active grid's
 * focused column. Unless the language is "En", control texts are replaced by localized strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using TalvaDor;

using Funks = UPSClient_PCL.Funks;

namespace Velvario.GalraLix.Screens.Common {
	public class ColumnDefinition :System.Windows.Forms.Form  {
		private System.Windows.Forms.Label labelFieldName;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelAlignTitle;
		private System.Windows.Forms.Label labelAlignData;
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.CheckBox checkBoxWrapping;
        private System.Windows.Forms.CheckBox checkBoxContentWrapping;
		private System.Windows.Forms.Button buttonFit;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.ComboBox comboBoxFieldName;
		private System.Windows.Forms.ComboBox comboBoxAlignTitle;
		private System.Windows.Forms.ComboBox comboBoxAlignData;
		private System.Windows.Forms.TextBox textBoxTitle;
 		private TalvaDor.HSimpleUpAndDown numericUpDownWidth;


		private Table mTable;
		private Column mColumn;
		private ValdeTra.Mpp.ClassType mColumnType;
		/// <summary>
		/// When true, mColumn starts null and a new column is built in the constructor. The new
		/// column is inserted at mIndex, the position the passed column held, so it lands in front
		/// of that column.
		/// </summary>
		private bool mInsert;
		private int mIndex;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ColumnDefinition(Table _Table, Column _Column, bool _Insert) {
			Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
			InitializeComponent();
			mTable = _Table;
			mInsert = _Insert;
			// In edit mode the passed column is changed in place. In insert mode it only supplies
			// the insert position.
			if(!mInsert) mColumn = _Column;
			else mIndex = mTable.Columns.IndexOf(_Column);
			mColumnType = mTable.ResourceFlag ? ValdeTra.Mpp.ClassType.Resource : ValdeTra.Mpp.ClassType.Task;

			if(mColumn == null) {
				// A default column is built for insertion. Only the first number differs between
				// task and resource tables.
				if(mColumnType == ValdeTra.Mpp.ClassType.Task) mColumn = new Column(mTable, 23, 10, 1, 1, "", true, false);
				else mColumn = new Column(mTable, 0, 10, 1, 1, "", true, false);
			}

			if(mColumnType == ValdeTra.Mpp.ClassType.Task) {
				comboBoxFieldName.Items.Clear();
				comboBoxFieldName.Items.AddRange(Global.app.mFile.ColumnsTaskTitle);
				if(Global.app.mFile.ColumnsTask.ContainsKey(mColumn.FieldType)) {
					ColumnTitle Title = Global.app.mFile.ColumnsTask[mColumn.FieldType];
					// A title flagged HasCustom is swapped for the entry at FieldType + 4096, so
					// the combo selects the custom title object. For example, field 23 with a
					// custom title selects entry 4119. SelectedItem only takes effect if that
					// object is among the items added above.
					if(Title.HasCustom) Title = Global.app.mFile.ColumnsTask[mColumn.FieldType + 4096];
					comboBoxFieldName.SelectedItem = Title;
				}
			} else {
				comboBoxFieldName.Items.Clear();
				comboBoxFieldName.Items.AddRange(Global.app.mFile.ColumnsResourceTitle);
				if(Global.app.mFile.ColumnsResource.ContainsKey(mColumn.FieldType)) {
					ColumnTitle Title = Global.app.mFile.ColumnsResource[mColumn.FieldType];
					if(Title.HasCustom) Title = Global.app.mFile.ColumnsResource[mColumn.FieldType + 4096];
					comboBoxFieldName.SelectedItem = Title;
				}
			}
			// This must come after the field combo is set. Setting SelectedItem raises
			// SelectedIndexChanged, which clears the title box.
			textBoxTitle.Text = mColumn.Title;
			// Stored alignments are 1-based (1 Left, 2 Center, 3 Right, matching the combo item
			// order), while the combo index is 0-based. The save handlers add the 1 back.
			comboBoxAlignTitle.SelectedIndex = mColumn.AlignTitle - 1;
			comboBoxAlignData.SelectedIndex = mColumn.AlignData - 1;
			// The width is capped to match the spinner's MaximumAmount of 128. A stored width of
			// 200 shows as 128, and 128 is what gets saved on OK or Best Fit.
			this.numericUpDownWidth.Amount =  mColumn.Width > 128 ? 128 : mColumn.Width;
			checkBoxWrapping.Checked = mColumn.HeaderWrapping;
            checkBoxContentWrapping.Checked = mColumn.ContentWrapping; 
			// false localizes only when the language is not "En".
			SetLanguage(false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.labelFieldName     = new TalvaDor.HLabel();
			this.labelTitle         = new TalvaDor.HLabel();
			this.labelAlignTitle    = new TalvaDor.HLabel();
			this.labelAlignData     = new TalvaDor.HLabel();
			this.labelWidth         = new TalvaDor.HLabel();
			this.checkBoxWrapping   = new TalvaDor.HCheckBox();
            this.checkBoxContentWrapping = new TalvaDor.HCheckBox();
			this.buttonFit          = new TalvaDor.HButton();
			this.buttonOK           = new TalvaDor.HButton();
			this.buttonCancel       = new TalvaDor.HButton();
			this.buttonHelp         = new TalvaDor.HButton();
			this.comboBoxFieldName  = new TalvaDor.HComboBox();
			this.comboBoxAlignTitle = new TalvaDor.HComboBox();
			this.comboBoxAlignData  = new TalvaDor.HComboBox();
			this.textBoxTitle       = new TalvaDor.HTextBox();
			this.numericUpDownWidth = new TalvaDor.HSimpleUpAndDown();
			this.SuspendLayout();
			// 
			// labelFieldName
			// 
			this.labelFieldName.Location = new System.Drawing.Point(10, 14);
			this.labelFieldName.Name = "labelFieldName";
            this.labelFieldName.Size = new System.Drawing.Size(114, 24);
			this.labelFieldName.TabIndex = 0;
			this.labelFieldName.Text = "Field name:";
			this.labelFieldName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelTitle
			// 
			this.labelTitle.Location = new System.Drawing.Point(10, 42);
			this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(114, 26);
			this.labelTitle.TabIndex = 1;
			this.labelTitle.Text = "Title:";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAlignTitle
			// 
			this.labelAlignTitle.Location = new System.Drawing.Point(10, 69);
			this.labelAlignTitle.Name = "labelAlignTitle";
            this.labelAlignTitle.Size = new System.Drawing.Size(114, 28);
			this.labelAlignTitle.TabIndex = 2;
			this.labelAlignTitle.Text = "Align title:";
			this.labelAlignTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAlignData
			// 
			this.labelAlignData.Location = new System.Drawing.Point(10, 97);
			this.labelAlignData.Name = "labelAlignData";
            this.labelAlignData.Size = new System.Drawing.Size(114, 30);
			this.labelAlignData.TabIndex = 3;
			this.labelAlignData.Text = "Align data:";
			this.labelAlignData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelWidth
			// 
			this.labelWidth.Location = new System.Drawing.Point(10, 134);
			this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(114, 24);
			this.labelWidth.TabIndex = 4;
			this.labelWidth.Text = "Width:";
			this.labelWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxWrapping
			// 
            this.checkBoxWrapping.Location = new System.Drawing.Point(176, 138);
			this.checkBoxWrapping.Name = "checkBoxWrapping";
			this.checkBoxWrapping.Size = new System.Drawing.Size(192, 20);
			this.checkBoxWrapping.TabIndex = 5;
			this.checkBoxWrapping.Text = "Header Text Wrapping";

            // 
            // checkBoxContentWrapping
            // 
            this.checkBoxContentWrapping.Location = new System.Drawing.Point(176, 158);
            this.checkBoxContentWrapping.Name = "checkBoxWrapping";
            this.checkBoxContentWrapping.Size = new System.Drawing.Size(192, 32);
            this.checkBoxContentWrapping.TabIndex = 9;
            this.checkBoxContentWrapping.Text = "Wrap Text";

			// 
			// buttonFit
			// 
            this.buttonFit.Location = new System.Drawing.Point(115, 187);
			this.buttonFit.Name = "buttonFit";
			this.buttonFit.Size = new System.Drawing.Size(94, 23);
			this.buttonFit.TabIndex = 6;
			this.buttonFit.Text = "Best Fit";
			this.buttonFit.Click += new System.EventHandler(this.buttonFit_Click);
			if(Global.Language == "Ru") {
				this.buttonFit.Location = new System.Drawing.Point(95, 187);
				this.buttonFit.Size = new System.Drawing.Size(115, 23);
			} else {
                this.buttonFit.Location = new System.Drawing.Point(115, 187);
				this.buttonFit.Size = new System.Drawing.Size(94, 23);
			}
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(215, 187);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(295, 187);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonHelp
			// 
            this.buttonHelp.Location = new System.Drawing.Point(10, 187);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);

			this.comboBoxFieldName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFieldName.Location = new System.Drawing.Point(120, 16);
			this.comboBoxFieldName.Name = "comboBoxFieldName";
            this.comboBoxFieldName.Size = new System.Drawing.Size(250, 21);
			this.comboBoxFieldName.TabIndex = 0;
			this.comboBoxFieldName.SelectedIndexChanged += new System.EventHandler(this.comboBoxFieldName_SelectedIndexChanged);
			// 
			// comboBoxAlignTitle
			// 
			this.comboBoxAlignTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAlignTitle.Items.AddRange(new object[] {
																	"Left",
																	"Center",
																	"Right"});
            this.comboBoxAlignTitle.Location = new System.Drawing.Point(120, 73);
			this.comboBoxAlignTitle.Name = "comboBoxAlignTitle";
            this.comboBoxAlignTitle.Size = new System.Drawing.Size(250, 21);
			this.comboBoxAlignTitle.TabIndex = 2;
			// 
			// comboBoxAlignData
			// 
			this.comboBoxAlignData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAlignData.Items.AddRange(new object[] {
																   "Left",
																   "Center",
																   "Right"});
            this.comboBoxAlignData.Location = new System.Drawing.Point(120, 102);
			this.comboBoxAlignData.Name = "comboBoxAlignData";
            this.comboBoxAlignData.Size = new System.Drawing.Size(250, 21);
			this.comboBoxAlignData.TabIndex = 3;
			// 
			// textBoxTitle
			// 
            this.textBoxTitle.Location = new System.Drawing.Point(120, 45);
			this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(250, 20);
			this.textBoxTitle.TabIndex = 1;
			this.textBoxTitle.Text = "";

			this.numericUpDownWidth.Location = new System.Drawing.Point(120, 136);
			this.numericUpDownWidth.MaximumAmount = 128;
			this.numericUpDownWidth.Name = "numericUpDownWidth";
			this.numericUpDownWidth.Size = new System.Drawing.Size(48, 21);
			this.numericUpDownWidth.TabIndex = 4;
			// 
			// ColumnDefinition
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoSize = true;
			this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(380, 215);
			this.Controls.Add(this.numericUpDownWidth);
			this.Controls.Add(this.textBoxTitle);
			this.Controls.Add(this.comboBoxAlignData);
			this.Controls.Add(this.comboBoxAlignTitle);
			this.Controls.Add(this.comboBoxFieldName);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonFit);
			this.Controls.Add(this.checkBoxWrapping);
            this.Controls.Add(this.checkBoxContentWrapping);
			this.Controls.Add(this.labelWidth);
			this.Controls.Add(this.labelAlignData);
			this.Controls.Add(this.labelAlignTitle);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.labelFieldName);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColumnDefinition";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.DoubleBuffered = true;
			this.Text = "Column Definition";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Opens the link that the builder returns for id 112 through the shell's default handler.
		/// </summary>
		private void buttonHelp_Click(object sender, System.EventArgs e) {
			System.Diagnostics.Process.Start(Funks.ExternalFunkLinkBuilder.GetLink(112));
		}

		private void buttonOK_Click(object sender, System.EventArgs e) {
			// An undo action is registered before any column property is changed.
			Global.app.mFile.undoManager.RegisterAction(ValdeTra.Mpp.UndoRedo.ActionType.Generic);
			mColumn.AlignTitle = comboBoxAlignTitle.SelectedIndex + 1;
			mColumn.AlignData = comboBoxAlignData.SelectedIndex + 1;
			mColumn.Title = textBoxTitle.Text;
			mColumn.Width = ((int)this.numericUpDownWidth.Amount);
			mColumn.HeaderWrapping = checkBoxWrapping.Checked;
            mColumn.ContentWrapping = checkBoxContentWrapping.Checked;
            // With content wrapping on, an event is tracked. With it off, the active grid
            // recomputes its row counts for wrapped rows.
            if (checkBoxContentWrapping.Checked)
            {
                GalraLix.src.Utils.HTrack.TrackEvent(GalraLix.src.Utils.HTrack.Events.HPP_ContentWrap);
            }
            else
            {
                ScreenControl.GetGridControl(Global.app.activeView).ResetNumberOfRowsForWrappedRows();
            }
			// The field type changes only when a field is selected; otherwise the column keeps its
			// current type.
			if(comboBoxFieldName.SelectedItem != null) mColumn.FieldType = ((ColumnTitle)comboBoxFieldName.SelectedItem).ID;
			if(mInsert) {
				// Inserting registers a second undo action right before the column is added to the
				// table.
				Global.app.mFile.undoManager.RegisterAction(ValdeTra.Mpp.UndoRedo.ActionType.Generic);
				mTable.Columns.Insert(mIndex, mColumn);
			}
			// Any cell edit in progress is ended and the file is marked as changed before the
			// dialog closes with OK.
			Global.app.EndCurrentEditingGridCellIfNeed();
			Global.app.changesWereMade = true;
			DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Choosing another field clears the title, so the column falls back to an empty title
		/// unless the user types one.
		/// </summary>
		private void comboBoxFieldName_SelectedIndexChanged(object sender, System.EventArgs e) {
			textBoxTitle.Text = "";
		}

		/// <summary>
		/// Saves the same control values as OK and inserts when needed. It then fits the width of
		/// the column holding the grid's focused cell. This path does not reset wrapped row counts,
		/// end cell editing, or set changesWereMade.
		/// </summary>
		private void buttonFit_Click(object sender, System.EventArgs e) {
			Global.app.mFile.undoManager.RegisterAction(ValdeTra.Mpp.UndoRedo.ActionType.Generic);
			mColumn.AlignTitle = comboBoxAlignTitle.SelectedIndex + 1;
			mColumn.AlignData = comboBoxAlignData.SelectedIndex + 1;
			mColumn.Title = textBoxTitle.Text;
			mColumn.Width =  ((int)this.numericUpDownWidth.Amount);
			mColumn.HeaderWrapping = checkBoxWrapping.Checked;
		    mColumn.ContentWrapping = checkBoxContentWrapping.Checked;
            if (checkBoxContentWrapping.Checked)
            {
                GalraLix.src.Utils.HTrack.TrackEvent(GalraLix.src.Utils.HTrack.Events.HPP_ContentWrap);
            }
			if(comboBoxFieldName.SelectedItem != null) mColumn.FieldType = ((ColumnTitle)comboBoxFieldName.SelectedItem).ID;
			if(mInsert)
			{
                mTable.Columns.Insert(mIndex, mColumn);
			}
			GridControl gridControl = ScreenControl.GetGridControl(Global.app.activeView);
			// The fit target is found by the focused cell's column index within the grid's column
			// list.
			gridControl.ApplyBestFit(gridControl.TColumns.IndexOf(gridControl.FocusedCell.PColumn));
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Escape with no modifier cancels and closes. Enter with no modifier runs the OK handler,
		/// unless focus is on Cancel or Help; those keys go to default dialog handling.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData) {
			if(Control.ModifierKeys == Keys.None && keyData == Keys.Escape) {
				DialogResult = DialogResult.Cancel;
				Close();
				return true;
			} else if(Control.ModifierKeys == Keys.None && keyData == Keys.Enter && ActiveControl != buttonCancel && ActiveControl != buttonHelp) {
				buttonOK_Click(this, new EventArgs());
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		public void SetLanguage(bool ByPass) {
			// The condition reduces to ByPass or a language other than "En". ByPass forces
			// localized texts even for English.
			if((ByPass) || (!ByPass && Global.Language != "En")) {
				this.Text = Global.lang.FENVEVEXDictionary["kFRMInsertColumn"].ToString();
                labelFieldName.Text = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_FieldName"].ToString();
                labelTitle.Text = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_Title"].ToString();
                labelAlignTitle.Text = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_AlignTitle"].ToString();
                labelAlignData.Text = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_AlignData"].ToString();
                labelWidth.Text = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_Width"].ToString();
                checkBoxWrapping.Text = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_Wrapping"].ToString();
                checkBoxContentWrapping.Text = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_WrapText"].ToString();
                buttonFit.Text = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_BestFit"].ToString();
                buttonOK.Text = Global.lang.FENVEVEXDictionary["kOK"].ToString();
                buttonCancel.Text = Global.lang.FENVEVEXDictionary["kCancel"].ToString();
                buttonHelp.Text = Global.lang.FENVEVEXDictionary["kHelp"].ToString();
				// Items are replaced at indexes 0 to 2, which relies on the three alignment items
				// added in InitializeComponent.
				this.comboBoxAlignData.Items[0] = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_Align_Left"].ToString();
				this.comboBoxAlignData.Items[1] = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_Align_Center"].ToString();
				this.comboBoxAlignData.Items[2] = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_Align_Right"].ToString();
				this.comboBoxAlignTitle.Items[0] = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_Align_Left"].ToString();
				this.comboBoxAlignTitle.Items[1] = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_Align_Center"].ToString();
				this.comboBoxAlignTitle.Items[2] = Global.lang.FENVEVEXDictionary["kFRMInsertColumn_Align_Right"].ToString();
			}
		}
	}
}
