/*
 * Edits a task's predecessors, successors or project goal as text, with a drop button that opens a
 * TasksPicker inside a TasksPickerToolStrip. Before opening, the picker's checks are refreshed
 * from the task's links or from the pre-checked goal. A close not caused by Escape writes the
 * result back. For goals, the chosen task's name is shown and its unique ID is passed to
 * OnCloseEditControl; for links, the typed relation list is matched to the checked tasks. On
 * leaving, the text is validated and a warning is shown on error. In project-goals mode, typed
 * keys autocomplete a task by ID or name prefix. SimpleTextBox mode builds no picker.
 */
namespace Velvario.GalraLix.src.Controls.TasksPicker
{
	#region Using Directives

	using TalvaDor;
	using ValdeTra.Mpp;
	using ValdeTra.support.Validators;
	using Velvario.GalraLix.Sources.Controls;
	using System;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

    #endregion

    public partial class TasksPickerEditControl : UserControl
    {
        /// <summary>
        /// Text is stored in the inner text box rather than in the control itself.
        /// </summary>
        public override string Text { get => textBox.Text; set => textBox.Text = value; }
        public TasksPicker Picker
        {
            get
            {
                return m_tasksPicker;
            }
        }

        /// <summary>
        /// Layout in pixels: SetNewSize gives the button the rightmost WidthButton and insets it by
        /// the margins. A 100×20 control gets an 84×20 text box and a 15×18 button at (84, 1).
        /// </summary>
        private const int WidthButton = 16;
        private const int TopMarginButton = 1;
        private const int RightMarginButton = 1;
        private const int BottomMarginButton = 1;
        private static readonly Point LocationTextBox = new Point(0, 0);

        public int SelectionStart { get => textBox.SelectionStart; set => textBox.SelectionStart = value; }

        public int SelectionLength { get => textBox.SelectionLength; set => textBox.SelectionLength = value; }

        /// <summary>
        /// Applied to the drop button whenever the control's font changes.
        /// </summary>
        public Font DropButtonFont = new Font("Microsoft Sans Serif", 6F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);

        /// <summary>
        /// Hosts the picker; AutoClose lets a click outside close it, which then runs
        /// ToolStrip_Closed.
        /// </summary>
        protected readonly TasksPickerToolStrip ToolStrip = new TasksPickerToolStrip
        {
            CanOverflow = true,
            AutoClose = true,
            DropShadowEnabled = false
        };

        /// <summary>
        /// Gate for ShowToolStrip, updated on each mouse down on the drop button; a caller invoking
        /// ShowToolStrip directly must set it to true first or nothing opens.
        /// </summary>
        public bool ToShowToolStrip = false;

        #region Fields
        private int m_checkedtaskUniqueId;
        
        private PickerType m_pickerType;
        /// <summary>
        /// Raised in project-goals mode when the drop-down closes without Escape, with the chosen
        /// task's unique ID or with -1 when none is checked.
        /// </summary>
        public Action<int> OnCloseEditControl;
        #endregion

        public TasksPickerEditControl(PickerType type, Task task = null, int checkedtaskUniqueId = -1)
        {
            InitializeComponent();

            m_pickerType = type;

            // SimpleTextBox mode leaves m_Task, m_tasksPicker and m_Validator null and the drop
            // button without handlers.
            if (type != PickerType.SimpleTextBox)
            {
                m_Task = task;
                m_checkedtaskUniqueId = checkedtaskUniqueId;
                dropButton.Click += DropButton_Click;
                dropButton.MouseDown += DropButtonOnMouseDown;
                ToolStrip.Items.Clear();
                // Seeds the last-close time with midnight today, so the 10 ms check in
                // DropButtonOnMouseDown starts from a past time.
                m_DateTimeToolStripClosed = DateTime.Today;

                m_tasksPicker = new TasksPicker(task, m_pickerType, checkedtaskUniqueId);

                // The host and the drop-down both take the picker's size, so the tree fills the
                // drop-down exactly.
                var toolStripControlHost = new ToolStripControlHost(m_tasksPicker)
                {
                    Margin = Padding.Empty,
                    Padding = Padding.Empty,
                    AutoSize = false,
                    Size = m_tasksPicker.Size
                };

                ToolStrip.Size = m_tasksPicker.Size;
                ToolStrip.Items.Add(toolStripControlHost);
                ToolStrip.Opened += ToolStrip_Opened;
                ToolStrip.Closed += ToolStrip_Closed;

                if (m_pickerType == PickerType.ProjectGoals)
                {
                    // In goals mode, checking a task closes the drop-down at once, which writes
                    // the result through ToolStrip_Closed.
                    m_tasksPicker.OnChecked += id => ToolStrip.Close();
                }
                // Built against the application's current file and this task; OnLeave uses it to
                // check typed link text.
                m_Validator = new PredecessorsValidator(Global.app.mFile, m_Task);
            }
        }

        private readonly Task m_Task;
        private readonly TasksPicker m_tasksPicker;
        private PredecessorsValidator m_Validator;

        /// <summary>
        /// Time of the last close not caused by Escape.
        /// </summary>
        private DateTime m_DateTimeToolStripClosed;

        /// <summary>
        /// Reset to true at the start of each OnLeave and set to false only when validation reports
        /// an error.
        /// </summary>
        public bool IsValueValid { get; set; }
        public bool IsEscapePressed { get; set; }

        protected override void OnLeave(EventArgs e)
        {
            IsValueValid = true;
            // Goals mode, an Escape press or blank text skip validation and leave the value valid.
            if (m_pickerType == PickerType.ProjectGoals || IsEscapePressed || string.IsNullOrWhiteSpace(Text))
            {
                return;
            }

            MPPPredecessorExceptionType predecessorExceptionType = MPPPredecessorExceptionType.NO_ERROR;
            if (m_pickerType == PickerType.SimpleTextBox)
            {
                // The text is parsed against the current file, and a list that parses to no
                // relations is reported as ABORT.
                MPPRelationList listToValidate = new MPPRelationList(Global.app.mFile, Text);
                if (listToValidate.Count == 0)
                {
                    predecessorExceptionType = MPPPredecessorExceptionType.ABORT;
                }
            }
            else
            {
                if (m_Task == null)
                {
                    return;
                }
                // Link text equal to the task's current predecessors or successors is accepted
                // without running the validator.
                if (m_pickerType == PickerType.Predecessors && Text == m_Task.Predecessors.ToString())
                {
                    return;
                }
                if (m_pickerType == PickerType.Successors && Text == m_Task.Successors.ToString())
                {
                    return;
                }
                else
                {
                    predecessorExceptionType = m_Validator.GetPredecessorsExceptionsIfExists(m_Task, Text);
                }
            }

            if (predecessorExceptionType != MPPPredecessorExceptionType.NO_ERROR)
            {
                IsValueValid = false;
                HMessageBox.Show(new MPPPredecessorsException(predecessorExceptionType).GetPredecessorExceptionMessage(Global.app.mFile.Lang),
                                     Global.app.ApplicationName,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
            }
        }

        private void ToolStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // A close by Escape leaves the text unchanged and does not update the close time.
            if (ToolStrip.Canceled)
            {
                return;
            }

            // Lets DropButtonOnMouseDown ignore a button press that arrives within 10 ms of this
            // close, so the press that dismissed the drop-down does not reopen it.
            m_DateTimeToolStripClosed = DateTime.Now;

            if (m_pickerType == PickerType.ProjectGoals)
            {
                var task = m_tasksPicker.GetSelectedAndCheckedTask();
                if (task == null)
                {
                    Text = "";
                    OnCloseEditControl?.Invoke(-1);
                    return;
                }
                Text = task.Name;
                OnCloseEditControl?.Invoke(task.UniqueID);
            }
            else
            {
                // Starts from the typed relations, drops those whose task is no longer checked and
                // adds a new relation for each checked task not yet listed, so details typed for
                // kept relations survive. With text listing tasks 3 and 5 and tasks 5 and 7
                // checked, 5 is kept, 3 is dropped and 7 is added.
                var resultRelations = new MPPRelationList(m_Task.ParentFile, Text);
                var taskList = m_tasksPicker.GetTasks();
                resultRelations.RemoveIf(relation => !taskList.Contains(relation.RelTask));
                foreach (var task in taskList)
                {
                    if (!resultRelations.Contains(task))
                    {
                        resultRelations.add(new MPPRelation(m_Task.ParentFile)
                        {
                            RelTask = task
                        });
                    }
                }

                Text = resultRelations.ToString();
            }
        }

        /// <summary>
        /// Moves focus into the hosted picker so the keyboard drives the tree right after opening.
        /// </summary>
        private void ToolStrip_Opened(object sender, EventArgs e)
        {
            ((ToolStripControlHost)ToolStrip.Items[0]).Control.Focus();
        }

        private void DropButton_Click(object sender, EventArgs e)
        {
            ShowToolStrip();
        }

        /// <summary>
        /// A press within 10 ms of the last close clears the gate, so the Click that follows does
        /// not reopen the drop-down.
        /// </summary>
        private void DropButtonOnMouseDown(object sender, MouseEventArgs mouseEventArgs)
        {
            if ((DateTime.Now - m_DateTimeToolStripClosed).TotalMilliseconds < 10)
            {
                ToShowToolStrip = false;
                return;
            }
            ToShowToolStrip = true;
        }

        /// <summary>
        /// Goals mode with a pre-checked ID above 0 re-checks that task. Every other case,
        /// including goals mode without such an ID, rebuilds the checks from the task's links.
        /// </summary>
        public void ShowToolStrip()
        {
            if (!ToShowToolStrip)
            {
                return;
            }

            if (m_tasksPicker != null)
            {
                if ((m_pickerType == PickerType.ProjectGoals) && (m_checkedtaskUniqueId > 0))
                {
                    m_tasksPicker.RefreshCheckedTaskItems();
                }
                else
                {
                    m_tasksPicker.RefreshCheckedItems();
                }
            }

            // Places the drop-down 2 px left of the text box and lower by the button height plus
            // both margins; with LocationTextBox.Y of 0 and an 18 px button, that is 20 px below
            // the text box's top.
            var point = PointToScreen(textBox.Location);
            point.X -= 2;
            point.Offset(0, dropButton.Height - LocationTextBox.Y + TopMarginButton + BottomMarginButton);

            ToolStrip.Show(point);
        }

        /// <summary>
        /// Each resize reflows both children from the control's new size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            SetNewSize(Size);
        }

        protected override void OnFontChanged(EventArgs eventArgs)
        {
            // The text box follows the control's font, while the button always uses
            // DropButtonFont.
            textBox.Font = Font;
            dropButton.Font = DropButtonFont;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            textBox.Text = Text;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            textBox.ForeColor = ForeColor;
        }

        private void SetNewSize(Size size)
        {
            var widthForTextBox = size.Width - WidthButton;

            SetSizeForDropButton(size, widthForTextBox);
            SetSizeForTextBox(size, widthForTextBox);
        }

        private void SetSizeForTextBox(Size size, int widthForTextBox)
        {
            textBox.Location = LocationTextBox;
            textBox.Size = new Size(widthForTextBox, size.Height);
        }

        private void SetSizeForDropButton(Size size, int widthForTextBox)
        {
            dropButton.Location = new Point(widthForTextBox, TopMarginButton);
            dropButton.Size = new Size(WidthButton - RightMarginButton, size.Height - TopMarginButton - BottomMarginButton);
        }

        public void SelectAll()
        {
            SelectionStart = 0;
            SelectionLength = textBox.TextLength;
        }

        /// <summary>
        /// Maps an x offset along the text box's top row to a character index and places an empty
        /// selection there.
        /// </summary>
        public void SetCaretAtMousePosition(int x)
        {
            int newCaretPos = textBox.GetCharIndexFromPosition(new Point(x, 0));
            SelectionStart = newCaretPos;
            SelectionLength = 0;
        }

        public int GetCharIndexFromPosition(int x)
        {
            return textBox.GetCharIndexFromPosition(new Point(x, 0));
        }

        // For preventing fire the event
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only project-goals mode intercepts keys. Arrows and Return go on to the base
            // handler, with Return first focusing the parent. Tab returns false without base
            // handling, and Backspace goes to the base. Any other key tries autocompletion and
            // returns true, swallowing the key, once a suggestion has been written.
            switch (m_pickerType)
            {
                case PickerType.ProjectGoals:
                {
                    switch (keyData)
                    {
                        case Keys.Return:
                        case Keys.Left:
                        case Keys.Up:
                        case Keys.Right:
                        case Keys.Down:
                        {
                            if (keyData == Keys.Return && !Parent.Focused)
                            {
                                Parent.Focus();
                            }
                            break;
                        }

                        case Keys.Tab:
                        {
                            return false;
                        }

                        case Keys.Back:
                        {
                            break;
                        }

                        default:
                        {
                            try
                            {
                                Task task = null;
                                // Maps numeric-keypad digits onto the top-row digit keys so that
                                // both feed SuggestTaskById; NumPad7 becomes D7.
                                var key = keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9 ? Keys.D0 + (keyData - Keys.NumPad0) : keyData;
                                task = SuggestTaskById(key);
                                if (task != null)
                                {
                                    // Produces text such as "12. Design" with the caret after "12"
                                    // and ". Design" selected, so the next digit typed extends the
                                    // ID to 123.
                                    var suggestText = ". " + task.Name;
                                    textBox.Text = task.ID + suggestText;
                                    textBox.SelectionStart = task.ID.ToString().Length;
                                    textBox.SelectionLength = suggestText.Length;
                                    return true;
                                }
                                // Otherwise the text before the caret plus the key's character
                                // forms a lowercase prefix, compared against trimmed lowercase
                                // task names in file order.
                                var selectedText = "";
                                for (var i = 0; i < textBox.SelectionStart; i++)
                                {
                                    selectedText += Text[i];
                                }
                                var taskName = (selectedText + (char) key).ToLowerInvariant();
                                if (keyData != Keys.Space)
                                {
                                    taskName.Trim();
                                }
                                if (!string.IsNullOrEmpty(taskName))
                                {
                                    foreach (Task t in Global.app.mFile.AllTasks)
                                    {
                                        var nm = t.Name;
                                        if (!string.IsNullOrEmpty(nm))
                                        {
                                            nm = nm.ToLowerInvariant().Trim();
                                            if (nm.StartsWith(taskName))
                                            {
                                                task = t;
                                                break;
                                            }
                                        }
                                    }
                                    if (task != null)
                                    {
                                        var suggestText = task.Name;
                                        textBox.Text = suggestText;
                                        // With "des" typed and a task named "Design", the text
                                        // becomes "Design" with "ign" selected: the selection
                                        // starts at 3 and is 3 long.
                                        textBox.SelectionStart = taskName.Length;
                                        textBox.SelectionLength = suggestText.Length - taskName.Length;
                                        return true;
                                    }
                                }
                            }
                            catch
                            {
                                // Any exception during suggestion reports the key as unhandled.
                                return false;
                            }
                            break;
                        }
                    }

                    break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds a candidate ID from the digits before the caret plus the pressed digit and looks
        /// it up by task ID. For example, "4" before the caret plus D2 gives ID 42. Non-digit keys
        /// return null, as does text before the caret that is not all digits.
        /// </summary>
        private Task SuggestTaskById(Keys keyData)
        {
            if (keyData < Keys.D0 || keyData > Keys.D9)
            {
                return null;
            }
            // The key name of D7 is "D7", so stripping "D" leaves the digit itself.
            var digit = keyData.ToString().Replace("D", "");
            var textBeforeSelection = string.Empty;
            for (var i = 0; i < textBox.SelectionStart; i++)
            {
                textBeforeSelection += Text[i];
            }
            if (textBeforeSelection.Length > 0)
            {
                if (string.IsNullOrEmpty(GetDigits()))
                {
                    return null;
                }
                digit = GetDigits() + digit;
            }
            int id = -1;
            Task task = null;
            // Any parsed value of 0 or more is looked up against task IDs in the current file; no
            // match returns null.
            if (int.TryParse(digit, out id))
            {
                if (id >= 0)
                {
                    task =
                        (Task)
                        Global.app.mFile.AllTasks.Find(t =>
                        {
                            return ((Task)t).ID == id;
                        });
                }
            }
            return task;
        }

        /// <summary>
        /// Returns the text before the caret when every character is a digit, and an empty string
        /// when it is not or when the caret is at position 0.
        /// </summary>
        private string GetDigits()
        {
            var textBeforeSelection = string.Empty;
            for (var i = 0; i < textBox.SelectionStart; i++)
            {
                textBeforeSelection += Text[i];
            }
            textBeforeSelection.Trim();

            //regex is not used to increase performance
            foreach (var ch in textBeforeSelection)
            {
                if (ch < '0' || ch > '9')
                {
                    return string.Empty;
                }
            }
            return textBeforeSelection;
        }
    }
}
