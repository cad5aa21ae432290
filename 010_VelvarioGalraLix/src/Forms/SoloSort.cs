/*
 * Shows a dialog where the user picks up to three sort columns, each ascending or descending, for
 * a task or resource view, and writes the choices back into that view. The constructor builds the
 * list of column titles and labels custom fields with their user-given names. It fills three combo
 * boxes with the same items and preselects the view's current criteria and directions. The Sort
 * button, or Enter, turns each chosen label back into a column index by scanning the column title
 * table, then stores the indexes in the view's Sort_Criteria slots and closes with OK. The value
 * 0xffff marks an unused slot; Reset and Cancel only change the controls or close.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System;
using Velvario.GalraLix.Screens.Common;
using ValdeTra.Support.Collections;
using ValdeTra.Mpp;
using System.ComponentModel;


namespace Velvario.GalraLix.Forms
{
    /// <summary>
    /// Modal sort dialog whose result reaches the caller through DialogResult and through the
    /// ViewData passed to the constructor, which the Sort handler changes in place.
    /// </summary>
    public class SoloSort : Form
    {
        // Methods

        public SoloSort(ValdeTra.Mpp.ClassType _ClassType, ViewData _View)
        {
            // The handler runs only when the form is first shown, and it reports the runtime type
            // name of the dialog.
            this.Load += (s, e) => ValdeTra.src.support.Tracking.Tracking.Track_DialogOpened(this.GetType().Name);
            this.InitializeComponent();
            this.CView = _View;
            // Every later step reads the view's sort criteria, so a null view stops construction
            // with an exception.
            if (this.CView == null)
            {
                throw new Exception("Active view cannot be null.");
            }
            this.classType = _ClassType;
            // The outline option applies only to tasks; for task views it is enabled or disabled
            // again below, based on grouping.
            if (this.classType != ClassType.Task)
            {
                checkBoxKeepOutlineStructure.Enabled = false;
            }
            this.Fields = new ArrayList();
            this.ComboBoxTouch_SortBy.Items.Clear();
            this.ComboBoxTouch_ThenBy1.Items.Clear();
            this.ComboBoxTouch_ThenBy2.Items.Clear();
            this._TempCustom = new ValdeTra.Support.Collections.SortedList();
            switch (this.classType)
            {
                case ClassType.Task:
                {
                    // 'Status Indicator' is removed from the task field list, so it is never
                    // offered as a sort column.
                    this.Fields = (ArrayList) Global.TaskFields.Clone();
                    this.Fields.Remove("Status Indicator");
                    // The title at task column slot 23 becomes IDField, whose combo position Reset
                    // selects later; if that slot has no key, IDField keeps its default "ID".
                    if (ColumnTitles.TASK_COLUMNS_KEYS[23] != null)
                    {
                        this.IDField = Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[23];
                    }
                    // ushort.MaxValue means the view has nothing in this slot, and a null key
                    // means the column has no title. Otherwise the title is kept so the matching
                    // combo item can be preselected below.
                    if ((this.CView.Sort_Criteria_1 != ushort.MaxValue) && (ColumnTitles.TASK_COLUMNS_KEYS[(int) this.CView.Sort_Criteria_1] != null))
                    {
                        this.SortField1 = Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[(int) this.CView.Sort_Criteria_1];
                    }
                    if ((this.CView.Sort_Criteria_2 != ushort.MaxValue) && (ColumnTitles.TASK_COLUMNS_KEYS[(int) this.CView.Sort_Criteria_2] != null))
                    {
                        this.SortField2 = Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[(int) this.CView.Sort_Criteria_2];
                    }
                    if ((this.CView.Sort_Criteria_3 != ushort.MaxValue) && (ColumnTitles.TASK_COLUMNS_KEYS[(int) this.CView.Sort_Criteria_3] != null))
                    {
                        this.SortField3 = Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[(int) this.CView.Sort_Criteria_3];
                    }
                    // Custom field labels are built only when a file is loaded; with no file,
                    // every item shows its plain column title.
                    if (Global.app.mFile != null)
                    {
                        foreach (int key in Global.app.mFile.Task_Custom_Fields.Keys)
                        {
                            string name = ((CustomField) Global.app.mFile.Task_Custom_Fields[key]).Name;
                            // Custom fields with an empty name, or whose index has no column key,
                            // are skipped and keep their plain title.
                            if ((name != "") && (ColumnTitles.TASK_COLUMNS_KEYS[key] != null))
                            {
                                string sortField = Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[key];
                                // The key is the plain column title and the value is the label
                                // shown to the user; for example, a title Number1 and name Risk
                                // give "Number1 (Risk)". The Sort handler maps such a label back
                                // to its title through this list.
                                string tempSortField = sortField + " (" + name + ")";
                                this._TempCustom.Add(sortField, tempSortField);
                            }
                        }
                    }
                    // The option is shown with the view's stored setting and can be edited only
                    // when the view has no grouping; otherwise it appears unchecked and disabled.
                    this.checkBoxKeepOutlineStructure.Checked = this.CView.HasNoGroup ? this.CView.Sort.KeepOutlineStructure : false;
                    this.checkBoxKeepOutlineStructure.Enabled = this.CView.HasNoGroup;
                    break;
                }
                case ClassType.Resource:
                {
                    this.Fields = (ArrayList) Global.ResourceFields.Clone();
                    // For resources, the title at column slot 0 becomes IDField.
                    if (ColumnTitles.RESOURCE_COLUMNS_KEYS[0] != null)
                    {
                        this.IDField = Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[0];
                    }
                    if ((this.CView.Sort_Criteria_1 != ushort.MaxValue) && (ColumnTitles.RESOURCE_COLUMNS_KEYS[(int) this.CView.Sort_Criteria_1] != null))
                    {
                        this.SortField1 = Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[(int) this.CView.Sort_Criteria_1];
                    }
                    if ((this.CView.Sort_Criteria_2 != ushort.MaxValue) && (ColumnTitles.RESOURCE_COLUMNS_KEYS[(int) this.CView.Sort_Criteria_2] != null))
                    {
                        this.SortField2 = Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[(int) this.CView.Sort_Criteria_2];
                    }
                    if ((this.CView.Sort_Criteria_3 != ushort.MaxValue) && (ColumnTitles.RESOURCE_COLUMNS_KEYS[(int) this.CView.Sort_Criteria_3] != null))
                    {
                        this.SortField3 = Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[(int) this.CView.Sort_Criteria_3];
                    }
                    if (Global.app.mFile != null)
                    {
                        foreach (int key in Global.app.mFile.Resource_Custom_Fields.Keys)
                        {
                            string name = ((CustomField) Global.app.mFile.Resource_Custom_Fields[key]).Name;
                            if ((name != "") && (ColumnTitles.RESOURCE_COLUMNS_KEYS[key] != null))
                            {
                                string sortField = Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[key];
                                string tempSortField = sortField + " (" + name + ")";
                                this._TempCustom.Add(sortField, tempSortField);
                            }
                        }
                    }
                    break;
                }
            }
            // index is the position of the item just added to the SortBy combo. All three combos
            // receive the same items in the same order, so the same position is valid for the
            // ThenBy combos and for IDIndex.
            int index = -1;
            // The two branches differ only in whether custom fields get their decorated label.
            // Matching against SortField and IDField always uses the plain title s, so a custom
            // field still preselects correctly.
            if (this._TempCustom.Count > 0)
            {
                foreach (string s in this.Fields)
                {
                    if (this._TempCustom.ContainsKey(s))
                    {
                        index = this.ComboBoxTouch_SortBy.Items.Add(this._TempCustom[s].ToString());
                        this.ComboBoxTouch_ThenBy1.Items.Add(this._TempCustom[s].ToString());
                        this.ComboBoxTouch_ThenBy2.Items.Add(this._TempCustom[s].ToString());
                    }
                    else
                    {
                        index = this.ComboBoxTouch_SortBy.Items.Add(s);
                        this.ComboBoxTouch_ThenBy1.Items.Add(s);
                        this.ComboBoxTouch_ThenBy2.Items.Add(s);
                    }
                    // A field that matches no SortField, including the "" default of an unused
                    // slot, leaves that combo with no selection.
                    if (s == this.SortField1)
                    {
                        this.ComboBoxTouch_SortBy.SelectedIndex = index;
                    }
                    if (s == this.SortField2)
                    {
                        this.ComboBoxTouch_ThenBy1.SelectedIndex = index;
                    }
                    if (s == this.SortField3)
                    {
                        this.ComboBoxTouch_ThenBy2.SelectedIndex = index;
                    }
                    if (s == this.IDField)
                    {
                        this.IDIndex = index;
                    }
                }
            }
            else
            {
                // No custom labels exist, so each combo shows the plain titles.
                foreach (string s in this.Fields)
                {
                    index = this.ComboBoxTouch_SortBy.Items.Add(s);
                    if (s == this.SortField1)
                    {
                        this.ComboBoxTouch_SortBy.SelectedIndex = index;
                    }
                    this.ComboBoxTouch_ThenBy1.Items.Add(s);
                    if (s == this.SortField2)
                    {
                        this.ComboBoxTouch_ThenBy1.SelectedIndex = index;
                    }
                    this.ComboBoxTouch_ThenBy2.Items.Add(s);
                    if (s == this.SortField3)
                    {
                        this.ComboBoxTouch_ThenBy2.SelectedIndex = index;
                    }
                    if (s == this.IDField)
                    {
                        this.IDIndex = index;
                    }
                }
            }
            // Each Descending button is set to the inverse of its Ascending button, so exactly one
            // of each pair reflects the view's stored direction, whatever the designer default
            // was.
            this.radioButton_SortBy_Ascending.Checked = this.CView.Sort_Criteria_1_Ascending;
            this.radioButton_SortBy_Descending.Checked = !this.CView.Sort_Criteria_1_Ascending;
            this.radioButton_ThenBy1_Ascending.Checked = this.CView.Sort_Criteria_2_Ascending;
            this.radioButton_ThenBy1_Descending.Checked = !this.CView.Sort_Criteria_2_Ascending;
            this.radioButton_ThenBy2_Ascending.Checked = this.CView.Sort_Criteria_3_Ascending;
            this.radioButton_ThenBy2_Descending.Checked = !this.CView.Sort_Criteria_3_Ascending;
            // With false, the English designer text stays in place when the language is "En".
            this.SetLanguage(false);
        }

        /// <summary>
        /// base.Dispose releases the form together with its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three group boxes, each holding a combo box and an Ascending/Descending pair,
        /// plus a column of buttons and the outline check box. The combos use DropDownList, so only
        /// listed labels can be chosen, and the Sort handler depends on that to map labels back to
        /// columns. Sort is the AcceptButton, and Cancel is the CancelButton with
        /// DialogResult.Cancel. The English texts here are defaults that SetLanguage may replace.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.radioButton_SortBy_Ascending = new global::TalvaDor.HRadioButton();
            this.ComboBoxTouch_SortBy = new global::TalvaDor.HComboBox();
            this.radioButton_SortBy_Descending = new global::TalvaDor.HRadioButton();
            this.button_Sort = new global::TalvaDor.HButton();
            this.button_Cancel = new global::TalvaDor.HButton();
            this.buttonHelp = new global::TalvaDor.HButton();
            this.groupBox2 = new GroupBox();
            this.radioButton_ThenBy1_Ascending = new global::TalvaDor.HRadioButton();
            this.ComboBoxTouch_ThenBy1 = new global::TalvaDor.HComboBox();
            this.radioButton_ThenBy1_Descending = new global::TalvaDor.HRadioButton();
            this.groupBox3 = new GroupBox();
            this.radioButton_ThenBy2_Ascending = new global::TalvaDor.HRadioButton();
            this.ComboBoxTouch_ThenBy2 = new global::TalvaDor.HComboBox();
            this.radioButton_ThenBy2_Descending = new global::TalvaDor.HRadioButton();
            this.button_Reset = new global::TalvaDor.HButton();
            this.checkBoxKeepOutlineStructure = new global::TalvaDor.HCheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.radioButton_SortBy_Ascending);
            this.groupBox1.Controls.Add(this.ComboBoxTouch_SortBy);
            this.groupBox1.Controls.Add(this.radioButton_SortBy_Descending);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x110, 0x40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sort By";
            this.radioButton_SortBy_Ascending.Checked = true;
            this.radioButton_SortBy_Ascending.Location = new System.Drawing.Point(0xb0, 0x10);
            this.radioButton_SortBy_Ascending.Name = "radioButton_SortBy_Ascending";
            this.radioButton_SortBy_Ascending.Size = new Size(0x58, 0x10);
            this.radioButton_SortBy_Ascending.TabIndex = 1;
            this.radioButton_SortBy_Ascending.TabStop = true;
            this.radioButton_SortBy_Ascending.Text = "Ascending";
            this.ComboBoxTouch_SortBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxTouch_SortBy.Location = new System.Drawing.Point(0x10, 0x10);
            this.ComboBoxTouch_SortBy.Name = "ComboBoxTouch_SortBy";
            this.ComboBoxTouch_SortBy.Size = new Size(0x90, 0x15);
            this.ComboBoxTouch_SortBy.TabIndex = 0;
            this.radioButton_SortBy_Descending.Location = new System.Drawing.Point(0xb0, 40);
            this.radioButton_SortBy_Descending.Name = "radioButton_SortBy_Descending";
            this.radioButton_SortBy_Descending.Size = new Size(0x58, 0x10);
            this.radioButton_SortBy_Descending.TabIndex = 2;
            this.radioButton_SortBy_Descending.Text = "Descending";
            this.button_Sort.Location = new System.Drawing.Point(0x120, 0x10);
            this.button_Sort.Name = "button_Sort";
            this.button_Sort.Size = new Size(0x4b, 0x17);
            this.button_Sort.TabIndex = 5;
            this.button_Sort.Text = "Sort";
            this.button_Sort.Click += new System.EventHandler(this.button_Sort_Click);
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(0x120, 80);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(0x4b, 0x17);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "Cancel";
            this.buttonHelp.Location = new System.Drawing.Point(0x120, 0x70);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new Size(0x4b, 0x17);
            this.buttonHelp.TabIndex = 8;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            this.groupBox2.Controls.Add(this.radioButton_ThenBy1_Ascending);
            this.groupBox2.Controls.Add(this.ComboBoxTouch_ThenBy1);
            this.groupBox2.Controls.Add(this.radioButton_ThenBy1_Descending);
            this.groupBox2.Location = new System.Drawing.Point(8, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x110, 0x40);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Then By";
            this.radioButton_ThenBy1_Ascending.Checked = true;
            this.radioButton_ThenBy1_Ascending.Location = new System.Drawing.Point(0xb0, 0x10);
            this.radioButton_ThenBy1_Ascending.Name = "radioButton_ThenBy1_Ascending";
            this.radioButton_ThenBy1_Ascending.Size = new Size(0x58, 0x10);
            this.radioButton_ThenBy1_Ascending.TabIndex = 1;
            this.radioButton_ThenBy1_Ascending.TabStop = true;
            this.radioButton_ThenBy1_Ascending.Text = "Ascending";
            this.ComboBoxTouch_ThenBy1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxTouch_ThenBy1.Location = new System.Drawing.Point(0x10, 0x10);
            this.ComboBoxTouch_ThenBy1.Name = "ComboBoxTouch_ThenBy1";
            this.ComboBoxTouch_ThenBy1.Size = new Size(0x90, 0x15);
            this.ComboBoxTouch_ThenBy1.TabIndex = 0;
            this.radioButton_ThenBy1_Descending.Location = new System.Drawing.Point(0xb0, 40);
            this.radioButton_ThenBy1_Descending.Name = "radioButton_ThenBy1_Descending";
            this.radioButton_ThenBy1_Descending.Size = new Size(0x58, 0x10);
            this.radioButton_ThenBy1_Descending.TabIndex = 2;
            this.radioButton_ThenBy1_Descending.Text = "Descending";
            this.groupBox3.Controls.Add(this.radioButton_ThenBy2_Ascending);
            this.groupBox3.Controls.Add(this.ComboBoxTouch_ThenBy2);
            this.groupBox3.Controls.Add(this.radioButton_ThenBy2_Descending);
            this.groupBox3.Location = new System.Drawing.Point(8, 0x98);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x110, 0x40);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Then By";
            this.radioButton_ThenBy2_Ascending.Checked = true;
            this.radioButton_ThenBy2_Ascending.Location = new System.Drawing.Point(0xb0, 0x10);
            this.radioButton_ThenBy2_Ascending.Name = "radioButton_ThenBy2_Ascending";
            this.radioButton_ThenBy2_Ascending.Size = new Size(0x58, 0x10);
            this.radioButton_ThenBy2_Ascending.TabIndex = 1;
            this.radioButton_ThenBy2_Ascending.TabStop = true;
            this.radioButton_ThenBy2_Ascending.Text = "Ascending";
            this.ComboBoxTouch_ThenBy2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxTouch_ThenBy2.Location = new System.Drawing.Point(0x10, 0x10);
            this.ComboBoxTouch_ThenBy2.Name = "ComboBoxTouch_ThenBy2";
            this.ComboBoxTouch_ThenBy2.Size = new Size(0x90, 0x15);
            this.ComboBoxTouch_ThenBy2.TabIndex = 0;
            this.radioButton_ThenBy2_Descending.Location = new System.Drawing.Point(0xb0, 40);
            this.radioButton_ThenBy2_Descending.Name = "radioButton_ThenBy2_Descending";
            this.radioButton_ThenBy2_Descending.Size = new Size(0x58, 0x10);
            this.radioButton_ThenBy2_Descending.TabIndex = 2;
            this.radioButton_ThenBy2_Descending.Text = "Descending";
            this.button_Reset.Location = new System.Drawing.Point(0x120, 0x30);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new Size(0x4b, 0x17);
            this.button_Reset.TabIndex = 6;
            this.button_Reset.Text = "Reset";
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            this.checkBoxKeepOutlineStructure.Location = new System.Drawing.Point(8, 0xe2);
            this.checkBoxKeepOutlineStructure.Name = "checkBoxKeepOutlineStructure";
            this.checkBoxKeepOutlineStructure.Size = new Size(0x100, 0x18);
            this.checkBoxKeepOutlineStructure.TabIndex = 4;
            this.checkBoxKeepOutlineStructure.Text = "Keep outline structure";
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize=true;
            base.AcceptButton = this.button_Sort;
            base.CancelButton = this.button_Cancel;
            this.CausesValidation=false;
            base.ClientSize = new Size(0x188, 0x104);
            base.Controls.Add(this.checkBoxKeepOutlineStructure);
            base.Controls.Add(this.button_Reset);
            base.Controls.Add(this.button_Cancel);
            base.Controls.Add(this.buttonHelp);
            base.Controls.Add(this.button_Sort);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox3);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SoloSort";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.DoubleBuffered = true;
            this.Text = "Sort";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Writes the dialog state into the view. For every column index i that has a key, each
        /// chosen label is compared with that column's title, and a match stores i and the
        /// direction in the criterion slot. A label that matches no column leaves its slot at its
        /// old value.
        /// </summary>
        private void button_Sort_Click(object sender, EventArgs e)
        {
            string keyString = "";
            if (this.classType == ClassType.Task)
            {
                // The outline setting is written only for ungrouped views, the same rule that
                // enables the check box in the constructor.
                if(this.CView.HasNoGroup)
                    this.CView.Sort.KeepOutlineStructure = this.checkBoxKeepOutlineStructure.Checked;

                for (int i = 0; i < Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS.Count; i++)
                {
                    // With nothing selected in SortBy, no criterion is written at all and the view
                    // keeps its previous sort.
                    if ((ColumnTitles.TASK_COLUMNS_KEYS[i] != null) && (this.ComboBoxTouch_SortBy.SelectedItem != null))
                    {
                        keyString = this.ComboBoxTouch_SortBy.SelectedItem.ToString();
                        // A decorated custom label is first turned back into its plain title with
                        // IndexOfValue and GetKey, and then compared. For example, "Number1
                        // (Risk)" becomes Number1, and the loop stops matching at the i where the
                        // title is Number1. A plain label is compared directly.
                        if (((this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[i] == this._TempCustom.GetKey(this._TempCustom.IndexOfValue(keyString)).ToString())) || (!this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[i] == keyString))))
                        {
                            this.CView.Sort_Criteria_1 = i;
                            this.CView.Sort_Criteria_1_Ascending = this.radioButton_SortBy_Ascending.Checked;
                        }
                        // The ThenBy combos are read only while SortBy has a selection, so the
                        // criteria are filled in order.
                        if (this.ComboBoxTouch_ThenBy1.SelectedItem != null)
                        {
                            keyString = this.ComboBoxTouch_ThenBy1.SelectedItem.ToString();
                            if (((this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[i] == this._TempCustom.GetKey(this._TempCustom.IndexOfValue(keyString)).ToString())) || (!this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[i] == keyString))))
                            {
                                this.CView.Sort_Criteria_2 = i;
                                this.CView.Sort_Criteria_2_Ascending = this.radioButton_ThenBy1_Ascending.Checked;
                            }
                            if (this.ComboBoxTouch_ThenBy2.SelectedItem != null)
                            {
                                keyString = this.ComboBoxTouch_ThenBy2.SelectedItem.ToString();
                                if (((this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[i] == this._TempCustom.GetKey(this._TempCustom.IndexOfValue(keyString)).ToString())) || (!this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.TASK_COLUMNS[i] == keyString))))
                                {
                                    this.CView.Sort_Criteria_3 = i;
                                    this.CView.Sort_Criteria_3_Ascending = this.radioButton_ThenBy2_Ascending.Checked;
                                }
                            }
                            else
                            {
                                // 0xffff is the same unused marker that the constructor tests as
                                // ushort.MaxValue.
                                this.CView.Sort_Criteria_3 = 0xffff;
                                this.CView.Sort_Criteria_3_Ascending = true;
                            }
                        }
                        else
                        {
                            // An empty first ThenBy clears both later slots, even if the second
                            // ThenBy still has a selection. These assignments repeat on each
                            // matching i with the same result.
                            this.CView.Sort_Criteria_2 = 0xffff;
                            this.CView.Sort_Criteria_2_Ascending = true;
                            this.CView.Sort_Criteria_3 = 0xffff;
                            this.CView.Sort_Criteria_3_Ascending = true;
                        }
                    }
                }
            }
            else
            {
                // Resources follow the same matching against the resource column tables, and they
                // have no outline setting.
                for (int i = 0; i < Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS.Count; i++)
                {
                    if ((ColumnTitles.RESOURCE_COLUMNS_KEYS[i] != null) && (this.ComboBoxTouch_SortBy.SelectedItem != null))
                    {
                        keyString = this.ComboBoxTouch_SortBy.SelectedItem.ToString();
                        if (((this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[i] == this._TempCustom.GetKey(this._TempCustom.IndexOfValue(keyString)).ToString())) || (!this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[i] == keyString))))
                        {
                            this.CView.Sort_Criteria_1 = i;
                            this.CView.Sort_Criteria_1_Ascending = this.radioButton_SortBy_Ascending.Checked;
                        }
                        if (this.ComboBoxTouch_ThenBy1.SelectedItem != null)
                        {
                            keyString = this.ComboBoxTouch_ThenBy1.SelectedItem.ToString();
                            if (((this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[i] == this._TempCustom.GetKey(this._TempCustom.IndexOfValue(keyString)).ToString())) || (!this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[i] == keyString))))
                            {
                                this.CView.Sort_Criteria_2 = i;
                                this.CView.Sort_Criteria_2_Ascending = this.radioButton_ThenBy1_Ascending.Checked;
                            }
                            if (this.ComboBoxTouch_ThenBy2.SelectedItem != null)
                            {
                                keyString = this.ComboBoxTouch_ThenBy2.SelectedItem.ToString();
                                if (((this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[i] == this._TempCustom.GetKey(this._TempCustom.IndexOfValue(keyString)).ToString())) || (!this._TempCustom.ContainsValue(keyString) && (Velvario.GalraLix.Screens.Common.TColumn.mColumnTitles.RESOURCE_COLUMNS[i] == keyString))))
                                {
                                    this.CView.Sort_Criteria_3 = i;
                                    this.CView.Sort_Criteria_3_Ascending = this.radioButton_ThenBy2_Ascending.Checked;
                                }
                            }
                            else
                            {
                                this.CView.Sort_Criteria_3 = 0xffff;
                                this.CView.Sort_Criteria_3_Ascending = true;
                            }
                        }
                        else
                        {
                            this.CView.Sort_Criteria_2 = 0xffff;
                            this.CView.Sort_Criteria_2_Ascending = true;
                            this.CView.Sort_Criteria_3 = 0xffff;
                            this.CView.Sort_Criteria_3_Ascending = true;
                        }
                    }
                }
            }
            // The result is set before closing, so ShowDialog returns OK to the caller.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Resets only the controls; nothing reaches the view until Sort is pressed.
        /// </summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            // This selects the ID column; if the ID title was not in the list, IDIndex is -1 and
            // SortBy ends up with no selection.
            this.ComboBoxTouch_SortBy.SelectedIndex = this.IDIndex;
            // Clearing both ThenBy combos makes a later Sort set slots 2 and 3 to 0xffff.
            this.ComboBoxTouch_ThenBy1.SelectedItem = null;
            this.ComboBoxTouch_ThenBy2.SelectedItem = null;
            this.radioButton_SortBy_Ascending.Checked = true;
            this.radioButton_SortBy_Descending.Checked = false;
            this.radioButton_ThenBy1_Ascending.Checked = true;
            this.radioButton_ThenBy1_Descending.Checked = false;
            this.radioButton_ThenBy2_Ascending.Checked = true;
            this.radioButton_ThenBy2_Descending.Checked = false;
            // The check is written back only for ungrouped task views, as the Sort handler shows.
            this.checkBoxKeepOutlineStructure.Checked = true;
        }

        /// <summary>
        /// Keys without modifiers are handled here; every other key goes to the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape closes with Cancel and reports the key as handled.
            if ((ModifierKeys == Keys.None) && (keyData == Keys.Escape))
            {
                base.DialogResult = DialogResult.Cancel;
                base.Close();
                return true;
            }
            // Enter runs the sort unless the Cancel or Help button has focus; those buttons get
            // Enter through the base handling.
            if ((ModifierKeys == Keys.None) && (keyData == Keys.Return) && (base.ActiveControl != this.button_Cancel)
                && (base.ActiveControl != this.buttonHelp))
            {
                // The Sort handler sets DialogResult to OK and closes the form itself.
                this.button_Sort_Click(this, new EventArgs());
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Replaces the designer's English texts with strings looked up in Global.lang.
        /// </summary>
        public void SetLanguage(bool ByPass)
        {
            // This condition works out to ByPass or a language other than "En". ByPass forces the
            // lookup even for English.
            if (ByPass || (!ByPass && (Global.Language != "En")))
            {
                this.Text = Global.lang.ValueForKey("kFRMSort");
                this.groupBox1.Text = Global.lang.ValueForKey("kFRMSort_SortBy");
                this.groupBox2.Text = Global.lang.ValueForKey("kFRMSort_ThenBy");
                // The third group uses its own key, so its heading can differ from the second
                // group's.
                this.groupBox3.Text = Global.lang.ValueForKey("kFRMSort_ThenBy_Again");
                this.radioButton_SortBy_Ascending.Text = Global.lang.ValueForKey("kFRMSort_Asc");
                this.radioButton_SortBy_Descending.Text = Global.lang.ValueForKey("kFRMSort_Desc");
                this.radioButton_ThenBy1_Ascending.Text = Global.lang.ValueForKey("kFRMSort_Asc");
                this.radioButton_ThenBy1_Descending.Text = Global.lang.ValueForKey("kFRMSort_Desc");
                this.radioButton_ThenBy2_Ascending.Text = Global.lang.ValueForKey("kFRMSort_Asc");
                this.radioButton_ThenBy2_Descending.Text = Global.lang.ValueForKey("kFRMSort_Desc");
                this.checkBoxKeepOutlineStructure.Text = Global.lang.ValueForKey("kFRMSort_KeepOutlineStructure");
                this.button_Sort.Text = Global.lang.ValueForKey("kFRMSort_Sort");
                this.button_Reset.Text = Global.lang.ValueForKey("kFRMSort_Reset");
                this.button_Cancel.Text = Global.lang.ValueForKey("kCancel");
                this.buttonHelp.Text = Global.lang.ValueForKey("kHelp");
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Passes the link that ExternalFunkLinkBuilder returns for this dialog to
            // Process.Start.
            System.Diagnostics.Process.Start(UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(139));
        }

        /// <summary>
        /// Column titles, in the order the three combos list them; built once in the constructor.
        /// </summary>
        public ArrayList Fields;

        // Fields

        public ClassType classType;
        /// <summary>
        /// The view whose sort criteria are read at start and changed by the Sort handler.
        /// </summary>
        private ViewData CView;
        /// <summary>
        /// Maps a plain column title to the "title (custom name)" label shown for named custom
        /// fields; it is empty when none apply.
        /// </summary>
        private ValdeTra.Support.Collections.SortedList _TempCustom;
        private GroupBox groupBox1;
        private TalvaDor.HComboBox ComboBoxTouch_SortBy;
        private TalvaDor.HRadioButton radioButton_SortBy_Ascending;
        private TalvaDor.HRadioButton radioButton_SortBy_Descending;
        private TalvaDor.HButton button_Sort;

        private TalvaDor.HButton button_Cancel;
        private TalvaDor.HButton buttonHelp;
        private GroupBox groupBox2;
        private TalvaDor.HRadioButton radioButton_ThenBy1_Ascending;
        private TalvaDor.HComboBox ComboBoxTouch_ThenBy1;
        private TalvaDor.HRadioButton radioButton_ThenBy1_Descending;
        private GroupBox groupBox3;
        private TalvaDor.HRadioButton radioButton_ThenBy2_Ascending;
        private TalvaDor.HComboBox ComboBoxTouch_ThenBy2;
        private TalvaDor.HRadioButton radioButton_ThenBy2_Descending;
        private TalvaDor.HButton button_Reset;

        private TalvaDor.HCheckBox checkBoxKeepOutlineStructure;
        /// <summary>
        /// The title preselected in SortBy; "" when the view has no first criterion, so no item
        /// matches it.
        /// </summary>
        private string SortField1 = "";

        private System.ComponentModel.Container components;
        private string SortField2 = "";
        private string SortField3 = "";
        /// <summary>
        /// The title that Reset selects in SortBy; replaced in the constructor when the class's ID
        /// column slot has a key.
        /// </summary>
        private string IDField = "ID";
        /// <summary>
        /// The combo position of IDField; it stays -1 when that title is not among the listed
        /// fields.
        /// </summary>
        private int IDIndex = -1;

    }
}
