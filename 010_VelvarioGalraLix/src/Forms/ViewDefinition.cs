/*
 * Shows a modal dialog that adds a new view to the open project file or edits the one passed to
 * the constructor. The constructor fills three drop-down lists with sorted names of non-resource
 * tables, task groups and task filters, preselects localized defaults, then applies the edited
 * view's own settings where they match a list entry. The OK handler checks the name, rejects
 * duplicates, then either rewrites the existing view through UpdateView or asks the file to add a
 * new one. It then rebuilds the application's views and closes with OK, leaving the accepted name
 * in NewViewName.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ValdeTra;
using ValdeTra.Mpp;

using TalvaDor;
using UPSClient_PCL.Funks;

namespace Velvario.GalraLix.src.Forms {
	public class ViewDefinition : Form {

		readonly MPPFile m_File;
		/// <summary>
		/// These arrays are filled in the same order as the combo box items, so a combo's
		/// SelectedIndex is used directly as an index into its matching array.
		/// </summary>
		readonly string[] m_Tables;
		readonly string[] m_Groups;
		readonly string[] m_Filters;
		readonly ViewData m_View;

		System.ComponentModel.IContainer components;
		HButton buttonOk;
		HButton buttonCancel;
		HButton buttonHelp;
		HLabel labelName;
		HLabel labelScreen;
		HLabel labelTable;
		HLabel labelGroup;
		HLabel labelFilter;
		HCheckBox checkBoxHighlightFilter;
		HCheckBox checkBoxShowInMenu;
		HTextBox textBoxName;
		HComboBox comboBoxTable;
		HComboBox comboBoxGroup;
		HComboBox comboBoxFilter;
		HLabel labelGanttChart;

		/// <summary>
		/// Set only after OK succeeds; after Cancel it stays empty.
		/// </summary>
		public string NewViewName = string.Empty;

		/// <summary>
		/// A null view puts the dialog in add mode; otherwise the given view is edited in place.
		/// </summary>
		public ViewDefinition(ViewData view = null) {
			Load += (s, e) => { 
					ValdeTra.src.support.Tracking.Tracking.Track_DialogOpened((this).GetType().Name);
			};

			InitializeComponent();

			m_File = Global.app.mFile;
			m_Tables = (from   t in m_File.Tables.Cast<Table>()
						where  !t.ResourceFlag
						orderby t.Name
						select t.Name).ToArray();

			m_Groups = (from   g in m_File.Groups.Cast<Group>()
						where  g.Type == ClassType.Task
						orderby g.Name
						select g.Name).ToArray();

			m_Filters = (from   f in m_File.Filters.Cast<Filter>()
						 where  f.Type == ClassType.Task
						 orderby f.Name
						 select f.Name).ToArray();

			m_View = view;

			comboBoxTable.Items.AddRange(m_Tables);
			// IndexOf returns -1 when the localized default name is not in the list, leaving the
			// combo with no selection; OK then returns without any message.
			comboBoxTable.SelectedIndex = comboBoxTable.Items.IndexOf(m_File.Lang.ValueForKey("kTable_Entry"));
			comboBoxGroup.Items.AddRange(m_Groups);
			comboBoxGroup.SelectedIndex = comboBoxGroup.Items.IndexOf(m_File.Lang.ValueForKey("kGroup_NoTask"));
			comboBoxFilter.Items.AddRange(m_Filters);
			comboBoxFilter.SelectedIndex = comboBoxFilter.Items.IndexOf(m_File.Lang.ValueForKey("kFilter_All_Tasks"));
			// A new view starts with highlighting off and menu display on.
			checkBoxHighlightFilter.Checked = m_View != null ? m_View.HighlightFilter : false;
			checkBoxShowInMenu.Checked = m_View != null ? m_View.ShowInMenu : true;

			SetLanguage();

			if (m_View != null) {
				// We're editing an existing view
				this.textBoxName.Text = m_View.Name;

				// A stored name that is not in the list leaves the default selection in place.
				if (comboBoxTable.Items.Contains(m_View.TableName))
					comboBoxTable.SelectedIndex = comboBoxTable.Items.IndexOf(m_View.TableName);

				if (comboBoxGroup.Items.Contains(m_View.GroupName))
					comboBoxGroup.SelectedIndex = comboBoxGroup.Items.IndexOf(m_View.GroupName);

				if (comboBoxFilter.Items.Contains(m_View.FilterName))
					comboBoxFilter.SelectedIndex = comboBoxFilter.Items.IndexOf(m_View.FilterName);
			}

			this.ActiveControl = this.textBoxName;
		}

		void SetLanguage() {
			this.Text = m_File.Lang.ValueForKey("kFRM_ViewDefinition_Title");
			this.labelName.Text = m_File.Lang.ValueForKey("kFRMTable_Name");
			this.labelScreen.Text = m_File.Lang.ValueForKey("kFRM_ViewDefinition_Screen");
			this.labelTable.Text = m_File.Lang.ValueForKey("kTable");
			this.labelGroup.Text = m_File.Lang.ValueForKey("kFRM_ViewDefinition_Group");
			this.labelFilter.Text = m_File.Lang.ValueForKey("kFRM_ViewDefinition_Filter");
			this.checkBoxHighlightFilter.Text = m_File.Lang.ValueForKey("kFRM_ViewDefinition_HighlightFilter");
			this.checkBoxShowInMenu.Text = m_File.Lang.ValueForKey("kFRMTable_ShowInMenu");
			this.buttonOk.Text = m_File.Lang.ValueForKey("kOK");
			this.buttonCancel.Text = m_File.Lang.ValueForKey("kCancel");
			this.buttonHelp.Text = m_File.Lang.ValueForKey("kHelp");
		}

		/// <summary>
		/// Callers must ensure all three combos have a selection, as buttonOk does, or the array
		/// lookups throw.
		/// </summary>
		void UpdateView() {
			string viewName = textBoxName.Text;
			string tableName = m_Tables[comboBoxTable.SelectedIndex];
			string groupName = m_Groups[comboBoxGroup.SelectedIndex];
			string filterName = m_Filters[comboBoxFilter.SelectedIndex];

			// The entry is keyed by name, so it is removed under the old name before renaming and
			// re-added under the new one; renaming "A" to "B" removes key "A" and adds key "B".
			m_File.Views.Remove(m_View.Name);
			m_View.Name = viewName;
			m_File.Views.Add(m_View.Name, m_View);
			// Object references are cleared so only the new names remain when SetRel runs with the
			// file.
			m_View.Table = null;
			m_View.TableName = tableName;
			m_View.Group = null;
			m_View.GroupName = groupName;
			m_View.Filter = null;
			m_View.FilterName = filterName;
			m_View.HighlightFilter = checkBoxHighlightFilter.Checked;
			m_View.ShowInMenu = checkBoxShowInMenu.Checked;
			m_View.SetRel(m_File);
		}

		void buttonCancel_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		void buttonOk_Click(object sender, EventArgs e) {
			string viewName = this.textBoxName.Text;
			// Any combo without a selection ends the handler silently.
			if (comboBoxTable.SelectedIndex < 0 || comboBoxGroup.SelectedIndex < 0 || comboBoxFilter.SelectedIndex < 0)
				return;
			string tableName = m_Tables[comboBoxTable.SelectedIndex];
			string groupName = m_Groups[comboBoxGroup.SelectedIndex];
			string filterName = m_Filters[comboBoxFilter.SelectedIndex];

			if (viewName.Length == 0) {
				HMessageBox.Show(this,
								 m_File.Lang.ValueForKey("kFRMTable_Msg2"),
								 Global.ProductName,
								 MessageBoxButtons.OK,
								 MessageBoxIcon.Warning);
				return;
			}

			// 51 matches the text box's MaxLength.
			if (viewName.Length > 51) {
				HMessageBox.Show(this,
								 m_File.Lang.ValueForKey("kFRM_ViewDefinition_ViewNameTooLong"),
								 Global.ProductName,
								 MessageBoxButtons.OK,
								 MessageBoxIcon.Warning);
				return;
			}

			if (m_View != null) {
				// Edit view
				if (m_File.Views.Values.Any(v => v.Name == viewName && v != m_View)) {
					HMessageBox.Show(this,
									 m_File.Lang.ValueForKey("kFRMTable_Msg1").Replace("\"name\"", "\"" + viewName + "\""),
									 Global.ProductName,
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning);
					return;
				}

				UpdateView();
			} else {
				// Add view
				if (m_File.Views.Values.Any(v =>v.Name == viewName)) {
					HMessageBox.Show(this,
									 m_File.Lang.ValueForKey("kFRMTable_Msg1").Replace("\"name\"", "\"" + viewName + "\""),
									 Global.ProductName,
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning);
					return;
				}

				// Each new view needs a free placeholder; with 10 placeholders and 10 in use, 10
				// >= 10 and the view is refused.
				if (m_File.UsedCustomGanttPlaceholders.Count >= m_File.customGanttPlaceholders.Count) {
					HMessageBox.Show(this,
									 m_File.Lang.ValueForKey("kFRM_ViewDefinition_CustomViewsLimitReached"),
									 Global.ProductName,
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning);
					return;
				}

				// We have a valid unique name, so add.
				m_File.AddNewView(viewName, tableName, groupName, filterName, checkBoxShowInMenu.Checked, checkBoxHighlightFilter.Checked);
			}

			// Views are rebuilt before the result is set and the dialog closes, so the caller sees
			// the updated set.
			Global.app.ReconstructViews();
			this.DialogResult = DialogResult.OK;
			NewViewName = viewName;
			Global.app.Refresh();
			this.Close();
		}

		void buttonHelp_Click(object sender, EventArgs e) {
			// Opens the help link built for this dialog's id.
			System.Diagnostics.Process.Start(ExternalFunkLinkBuilder.GetLink(337));
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Texts set here are placeholders; SetLanguage replaces the visible ones with localized
		/// strings after this runs.
		/// </summary>
		void InitializeComponent() {
			this.buttonOk = new HButton();
			this.buttonCancel = new HButton();
			this.buttonHelp = new HButton();
			this.labelName = new HLabel();
			this.labelScreen = new HLabel();
			this.labelTable = new HLabel();
			this.labelGroup = new HLabel();
			this.labelFilter = new HLabel();
			this.checkBoxHighlightFilter = new HCheckBox();
			this.checkBoxShowInMenu = new HCheckBox();
			this.textBoxName = new HTextBox();
			this.comboBoxTable = new HComboBox();
			this.comboBoxGroup = new HComboBox();
			this.comboBoxFilter = new HComboBox();
			this.labelGanttChart = new HLabel();
			this.SuspendLayout();
			//
			// buttonOk
			//
			this.buttonOk.Location = new Point(130, 202);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new Size(75, 23);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
			//
			// buttonCancel
			//
			this.buttonCancel.Location = new Point(215, 202);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			//
			// buttonHelp
			//
			this.buttonHelp.Location = new Point(10, 202);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new Size(75, 23);
			this.buttonHelp.TabIndex = 1;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
			//
			// labelName
			//
			this.labelName.AutoSize = true;
			this.labelName.Location = new Point(10, 9);
			this.labelName.Name = "labelName";
			this.labelName.Size = new Size(38, 13);
			this.labelName.TabIndex = 2;
			this.labelName.Text = "Name:";
			//
			// labelScreen
			//
			this.labelScreen.AutoSize = true;
			this.labelScreen.Location = new Point(10, 35);
			this.labelScreen.Name = "labelScreen";
			this.labelScreen.Size = new Size(44, 13);
			this.labelScreen.TabIndex = 3;
			this.labelScreen.Text = "Screen:";
			//
			// labelTable
			//
			this.labelTable.AutoSize = true;
			this.labelTable.Location = new Point(10, 62);
			this.labelTable.Name = "labelTable";
			this.labelTable.Size = new Size(37, 13);
			this.labelTable.TabIndex = 4;
			this.labelTable.Text = "Table:";
			//
			// labelGroup
			//
			this.labelGroup.AutoSize = true;
			this.labelGroup.Location = new Point(10, 89);
			this.labelGroup.Name = "labelGroup";
			this.labelGroup.Size = new Size(39, 13);
			this.labelGroup.TabIndex = 5;
			this.labelGroup.Text = "Group:";
			//
			// labelFilter
			//
			this.labelFilter.AutoSize = true;
			this.labelFilter.Location = new Point(10, 116);
			this.labelFilter.Name = "labelFilter";
			this.labelFilter.Size = new Size(32, 13);
			this.labelFilter.TabIndex = 6;
			this.labelFilter.Text = "Filter:";
			//
			// checkBoxHighlightFilter
			//
			this.checkBoxHighlightFilter.AutoSize = true;
			this.checkBoxHighlightFilter.CheckAlign = ContentAlignment.MiddleLeft;
			this.checkBoxHighlightFilter.Checked = false;
			this.checkBoxHighlightFilter.CheckState = CheckState.Unchecked;
			this.checkBoxHighlightFilter.Location = new Point(10, 145);
			this.checkBoxHighlightFilter.Name = "checkBoxHighlightFilter";
			this.checkBoxHighlightFilter.Size = new Size(93, 16);
			this.checkBoxHighlightFilter.TabIndex = 7;
			this.checkBoxHighlightFilter.Text = "Highlight filter";
			this.checkBoxHighlightFilter.TextAlign = ContentAlignment.MiddleLeft;
			this.checkBoxHighlightFilter.UseVisualStyleBackColor = false;
			//
			// checkBoxShowInMenu
			//
			this.checkBoxShowInMenu.AutoSize = true;
			this.checkBoxShowInMenu.CheckAlign = ContentAlignment.MiddleLeft;
			this.checkBoxShowInMenu.Checked = false;
			this.checkBoxShowInMenu.CheckState = CheckState.Unchecked;
			this.checkBoxShowInMenu.Location = new Point(10, 167);
			this.checkBoxShowInMenu.Name = "checkBoxShowInMenu";
			this.checkBoxShowInMenu.Size = new Size(97, 16);
			this.checkBoxShowInMenu.TabIndex = 8;
			this.checkBoxShowInMenu.Text = "Show in menu";
			this.checkBoxShowInMenu.TextAlign = ContentAlignment.MiddleLeft;
			this.checkBoxShowInMenu.UseVisualStyleBackColor = false;
			//
			// textBoxName
			//
			this.textBoxName.Location = new Point(85, 6);
			this.textBoxName.MaxLength = 51;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new Size(205, 20);
			this.textBoxName.TabIndex = 9;
			this.textBoxName.Text = "View Name";
			//
			// comboBoxTable
			//
			this.comboBoxTable.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxTable.FormattingEnabled = true;
			this.comboBoxTable.Location = new Point(85, 59);
			this.comboBoxTable.Name = "comboBoxTable";
			this.comboBoxTable.Size = new Size(205, 21);
			this.comboBoxTable.TabIndex = 11;
			//
			// comboBoxGroup
			//
			this.comboBoxGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxGroup.FormattingEnabled = true;
			this.comboBoxGroup.Location = new Point(85, 86);
			this.comboBoxGroup.Name = "comboBoxGroup";
			this.comboBoxGroup.Size = new Size(205, 21);
			this.comboBoxGroup.TabIndex = 12;
			//
			// comboBoxFilter
			//
			this.comboBoxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxFilter.FormattingEnabled = true;
			this.comboBoxFilter.Location = new Point(85, 113);
			this.comboBoxFilter.Name = "comboBoxFilter";
			this.comboBoxFilter.Size = new Size(205, 21);
			this.comboBoxFilter.TabIndex = 13;
			//
			// labelGanttChart
			//
			this.labelGanttChart.Enabled = false;
			this.labelGanttChart.Location = new Point(82, 35);
			this.labelGanttChart.Name = "labelGanttChart";
			this.labelGanttChart.Size = new Size(198, 13);
			this.labelGanttChart.TabIndex = 14;
			this.labelGanttChart.Text = "Gantt Chart";
			//
			// ViewDefinition
			//
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(300, 235);
			this.Controls.Add(this.labelGanttChart);
			this.Controls.Add(this.comboBoxFilter);
			this.Controls.Add(this.comboBoxGroup);
			this.Controls.Add(this.comboBoxTable);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.checkBoxShowInMenu);
			this.Controls.Add(this.checkBoxHighlightFilter);
			this.Controls.Add(this.labelFilter);
			this.Controls.Add(this.labelGroup);
			this.Controls.Add(this.labelTable);
			this.Controls.Add(this.labelScreen);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonHelp);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewDefinition";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "ViewDefinition";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
