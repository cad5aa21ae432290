/*
 * Loads a Table into a name box, a menu checkbox and a grid with one row per column. On OK it
 * checks the name and rebuilds the table's column list from the grid rows. The field choices come
 * from the file's resource or task column titles, chosen by the table's ResourceFlag. A grid cell
 * stores a field's display text, which is mapped back to m_Fields by its position among the combo
 * items.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TalvaDor;
using ValdeTra.Mpp;
using ValdeTra.src.support.Tracking;
using ValdeTra.Support.Collections;

namespace Velvario.GalraLix.Forms
{
    /// <summary>
    /// Edits a table: its name, whether it is listed in the menu, and its columns (field, title,
    /// alignment of the data, width). OK writes the edits to the table and adds it to the tables
    /// when it is not there yet; Cancel leaves both as they were.
    /// </summary>
    public class TableDefinition : Form
    {
        private readonly Table m_Table;
        private readonly ArrayList m_Tables;
        /// <summary>
        /// Its order must match columnField.Items, because buttonOK_Click uses a chosen item's
        /// index directly as an index into this array.
        /// </summary>
        private readonly ColumnTitle[] m_Fields;

        private HLabel labelName;
        private HTextBox textBoxName;
        private HCheckBox checkBoxShowInMenu;
        private DataGridView gridColumns;
        private DataGridViewComboBoxColumn columnField;
        private DataGridViewTextBoxColumn columnTitle;
        private DataGridViewComboBoxColumn columnAlign;
        private DataGridViewTextBoxColumn columnWidth;
        private HButton buttonOK;
        private HButton buttonCancel;

        public TableDefinition(Table table, ArrayList tables)
        {
            // The opening is tracked when the form loads, not when it is constructed.
            Load += (s, e) => Tracking.Track_DialogOpened(GetType().Name);
            m_Table = table;
            m_Tables = tables;
            m_Fields = table.ResourceFlag ? Global.app.mFile.ColumnsResourceTitle : Global.app.mFile.ColumnsTaskTitle;

            InitializeComponent();
            // SetLanguage fills the alignment choices, so it must run before the rows below are
            // added, since they index into columnAlign.Items.
            SetLanguage();

            textBoxName.Text = table.Name;
            checkBoxShowInMenu.Checked = table.ShowInMenu;
            columnField.Items.AddRange(m_Fields.Select(f => f.ToString()).ToArray());
            foreach (Column column in table.Columns)
            {
                ColumnTitle field = m_Fields.FirstOrDefault(f => f.ID == column.FieldType);
                // A column whose field the file does not list is kept out of the editor, and so
                // out of the table once OK is pressed.
                if (field != null)
                {
                    // AlignData 1 to 3 maps to choice 0 to 2, and out-of-range values are clamped;
                    // for example, 0 shows the first choice and 5 the third.
                    gridColumns.Rows.Add(field.ToString(), column.Title, columnAlign.Items[Math.Max(0, Math.Min(2, column.AlignData - 1))], column.Width.ToString());
                }
            }
        }

        private void SetLanguage()
        {
            Text = Global.lang.ValueForKey("kTableDefinition");
            labelName.Text = Global.lang.ValueForKey("kTableDefinition_Name");
            checkBoxShowInMenu.Text = Global.lang.ValueForKey("kTableDefinition_ShowInMenu");
            columnField.HeaderText = Global.lang.ValueForKey("kTableDefinition_FieldName");
            columnTitle.HeaderText = Global.lang.ValueForKey("kTableDefinition_Title");
            columnAlign.HeaderText = Global.lang.ValueForKey("kTableDefinition_AlignData");
            columnWidth.HeaderText = Global.lang.ValueForKey("kTableDefinition_Width");
            columnAlign.Items.AddRange(Global.lang.ValueForKey("kAlign_Left"), Global.lang.ValueForKey("kAlign_Center"), Global.lang.ValueForKey("kAlign_Right"));
            buttonOK.Text = Global.lang.ValueForKey("kOK");
            buttonCancel.Text = Global.lang.ValueForKey("kCancel");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            // Task and resource tables may share a name; two tables of one kind may not.
            bool taken = m_Tables.Cast<Table>().Any(t => t != m_Table && t.ResourceFlag == m_Table.ResourceFlag && t.Name == name);
            // The name is checked before anything is written, so a refused name leaves the table
            // as it was; it is trimmed, so surrounding spaces neither count nor get saved.
            if (name.Length == 0 || taken)
            {
                HMessageBox.Show(Global.lang.ValueForKey(name.Length == 0 ? "kTableDefinition_NoName" : "kTableDefinition_NameUsed"), Global.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textBoxName.Focus();
                return;
            }

            // Commits the cell still being edited, so a value typed but not yet left is read
            // below.
            gridColumns.EndEdit();
            m_Table.Name = name;
            m_Table.ShowInMenu = checkBoxShowInMenu.Checked;
            // The column list is rebuilt from scratch in grid row order, so deleted or reordered
            // rows are reflected exactly.
            m_Table.Columns.Clear();
            foreach (DataGridViewRow row in gridColumns.Rows)
            {
                int field = columnField.Items.IndexOf(row.Cells[columnField.Index].Value);
                // Rows without a field (the new row among them) make no column.
                if (field < 0)
                {
                    continue;
                }
                // An empty or non-numeric width leaves 0, which becomes the default width of 10
                // below.
                int.TryParse(Convert.ToString(row.Cells[columnWidth.Index].Value), out int width);
                int align = columnAlign.Items.IndexOf(row.Cells[columnAlign.Index].Value) + 1;
                // With no alignment chosen, IndexOf gives -1, so align is 0 and falls back to 2,
                // which shows as the second choice when the dialog reopens. A null title is saved
                // as an empty string.
                m_Table.addColumn(new Column(m_Table, m_Fields[field].ID, width > 0 ? width : 10, 1, align > 0 ? align : 2, Convert.ToString(row.Cells[columnTitle.Index].Value) ?? string.Empty, true, false));
            }

            if (!m_Tables.Contains(m_Table))
            {
                // A new table gets one more than the largest ID present; for example, IDs 1, 4 and
                // 7 give 8, and an empty list gives 1.
                m_Table.ID = m_Tables.Cast<Table>().Select(t => t.ID).DefaultIfEmpty(0).Max() + 1;
                m_Tables.Add(m_Table);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Enter triggers OK and Escape closes with DialogResult.Cancel, touching neither the table
        /// nor the list.
        /// </summary>
        private void InitializeComponent()
        {
            labelName = new HLabel();
            textBoxName = new HTextBox();
            checkBoxShowInMenu = new HCheckBox();
            gridColumns = new DataGridView();
            columnField = new DataGridViewComboBoxColumn();
            columnTitle = new DataGridViewTextBoxColumn();
            columnAlign = new DataGridViewComboBoxColumn();
            columnWidth = new DataGridViewTextBoxColumn();
            buttonOK = new HButton();
            buttonCancel = new HButton();
            ((System.ComponentModel.ISupportInitialize)gridColumns).BeginInit();
            SuspendLayout();
            // 
            // labelName
            // 
            labelName.AutoSize = true;
            labelName.Location = new System.Drawing.Point(12, 15);
            labelName.Name = "labelName";
            labelName.Text = "Name:";
            // 
            // textBoxName
            // 
            textBoxName.Location = new System.Drawing.Point(70, 12);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new System.Drawing.Size(260, 20);
            textBoxName.TabIndex = 0;
            // 
            // checkBoxShowInMenu
            // 
            checkBoxShowInMenu.AutoSize = true;
            checkBoxShowInMenu.Location = new System.Drawing.Point(350, 14);
            checkBoxShowInMenu.Name = "checkBoxShowInMenu";
            checkBoxShowInMenu.TabIndex = 1;
            checkBoxShowInMenu.Text = "Show in menu";
            // 
            // gridColumns
            // 
            columnField.HeaderText = "Field Name";
            columnField.Width = 200;
            columnTitle.HeaderText = "Title";
            columnTitle.Width = 150;
            columnAlign.HeaderText = "Align Data";
            columnAlign.Width = 80;
            columnWidth.HeaderText = "Width";
            columnWidth.Width = 60;
            gridColumns.Columns.AddRange(new DataGridViewColumn[] { columnField, columnTitle, columnAlign, columnWidth });
            gridColumns.Location = new System.Drawing.Point(12, 45);
            gridColumns.Name = "gridColumns";
            gridColumns.RowHeadersWidth = 25;
            gridColumns.Size = new System.Drawing.Size(540, 280);
            gridColumns.TabIndex = 2;
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(396, 338);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(477, 338);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "Cancel";
            // 
            // TableDefinition
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(564, 373);
            Controls.Add(labelName);
            Controls.Add(textBoxName);
            Controls.Add(checkBoxShowInMenu);
            Controls.Add(gridColumns);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TableDefinition";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Table Definition";
            ((System.ComponentModel.ISupportInitialize)gridColumns).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
