/*
 * Puts a small checkbox in a task-grid column that marks whether that column's field code is in
 * the file's TaskUpdateEditableTaskFields collection. SetNewPosition creates the checkbox on first
 * use, syncs its state from the collection and places it; clicking it adds or removes the code and
 * repaints the grid.
 */
using System.Drawing;
using System.Windows.Forms;
using ValdeTra.Mpp;
using Velvario.GalraLix.Screens.Common;
namespace Velvario.GalraLix.src.Screens.Common.GridControl
{
    public class TaskUpdateEditableButton : TColumnButtonBase
    {
        private CheckBox _button;
        private Velvario.GalraLix.Screens.Common.GridControl _gridControl;
        private MPPFile _file;
        private int _left, _top, _width, _height;
        private int _fieldType;
        private bool _buttonVisible = false;
        public override int FieldType { 
            get => _fieldType; 
            set => _fieldType = value; 
        }
        /// <summary>
        /// This is true for fields the file reports as editable for tasks, plus the listed extra
        /// codes; other columns get no checkbox.
        /// </summary>
        private bool HasTaskUpdateEditableButton { get => MPPFile.IsFieldEditable(ClassType.Task, _fieldType) || _fieldType == 18 || _fieldType == 17 || _fieldType == 109 || _fieldType == 82 || _fieldType == 399 || _fieldType == 24; }
        public override bool ButtonVisible
        {
            get => _buttonVisible;
            set
            {
                if (_button != null) _button.Visible = value;
                _buttonVisible = value;
            }
        }

        public TaskUpdateEditableButton(Velvario.GalraLix.Screens.Common.GridControl gridControl, TColumn tColumn)
        {
            _gridControl = gridControl;
            _fieldType = tColumn.FieldType;
            _file = gridControl.mFile;
        }
        public override void SetNewPosition(int x, int y, int w, int h)
        {
            // Columns that don't qualify return before a checkbox exists, so _button stays null
            // and ButtonVisible and Dispose skip it.
            if (!HasTaskUpdateEditableButton)
                return;
            _left = x;
            _top = y;
            _width = w;
            _height = h;
            // The checkbox is created once and reused on later repositions.
            if (_button == null)
            {
                _button = new CheckBox
                {
                    Size = new Size(14, 14),
                };
                _button.Click += new System.EventHandler(button_Click);
                _button.BackColor = System.Drawing.Color.White;
                _button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                _button.FlatAppearance.BorderColor = System.Drawing.Color.White;
                _button.FlatAppearance.BorderSize = 0;
                _button.TabStop = false;
                _gridControl.Controls.Add(_button);
            }
            // Re-read on every reposition so the box matches the collection's current contents.
            _button.Checked = _file.TaskUpdateEditableTaskFields.Contains(FieldType);
            // The box sits 17 px in from the right edge. With x 100 and width 80 it lands at x
            // 163; with y 0 and height 30, at y 7.
            _button.Location = new Point(x + _width - 17, (y + _height - 16) / 2);
            // It is hidden after every reposition and shown again only through ButtonVisible.
            ButtonVisible = false;
        }

        private void button_Click(object sender, System.EventArgs e)
        {
            _gridControl.Parent.Focus();
            _gridControl.Focus();
            // CheckBox toggles Checked before raising Click, so this reads the new state.
            if (_button.Checked)
            {
                _file.TaskUpdateEditableTaskFields.Add(FieldType);
            }
            else
            {
                _file.TaskUpdateEditableTaskFields.Remove(FieldType);
            }
            // Repaints the grid so it reflects the changed collection.
            _gridControl.Invalidate();
        }

        public override void Dispose()
        {
            if (_button != null)
                _button.Dispose();
        }
    }
}
