/*
 * A text box with a drop-down button that opens a PredecessorsPicker inside a tool strip popup,
 * then writes the picker's result back into the text when the popup closes. The constructor's
 * projectGoalsFlag picks one of two modes. In goals mode a single checked task is chosen, its name
 * becomes the text, and OnCloseEditControl gets its UniqueID or -1; typed keys also autocomplete a
 * task by ID or by name prefix. In the other mode the text is parsed as a relation list of the
 * owning task, matched to the picker's predecessors, and rewritten. The mouse-down handler sets
 * ToShowToolStrip before the click handler reads it, so the click that just closed the popup does
 * not reopen it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ValdeTra.Mpp;
using Velvario.GalraLix.Properties;
using Velvario.GalraLix.Sources.Controls;

namespace Velvario.GalraLix.src.Controls.PredecessorsPicker
{
    public partial class PredecessorsEditControl : UserControl
    {
        /// <summary>
        /// SetNewSize gives the text box everything except this column. For example, width 120
        /// gives a 104-wide text box and a 15-wide button at x=104.
        /// </summary>
        private const int WidthButton = 16;
        /// <summary>
        /// These margins inset the button inside its column, and ShowToolStrip also adds them to
        /// the popup's vertical offset.
        /// </summary>
        private const int TopMarginButton = 1;
        private const int RightMarginButton = 1;
        private const int BottomMarginButton = 1;
        private static readonly Point LocationTextBox = new Point(0, 0);

        protected TalvaDor.HNoSelectableButton dropButton;
        protected TextBoxX textBox;
        /// <summary>
        /// ShowToolStrip shows nothing while this is false, so a caller that opens the popup
        /// directly must set it first.
        /// </summary>
        public bool ToShowToolStrip;

        public Font DropButtonFont = new Font("Microsoft Sans Serif", 6, FontStyle.Regular,
                                              GraphicsUnit.Point, (0));

        /// <summary>
        /// AutoClose closes the popup on a click outside it, and that close runs ToolStrip_Closed,
        /// which commits the picker's result.
        /// </summary>
        protected readonly PredecessorsToolStrip ToolStrip = new PredecessorsToolStrip()
        {
            CanOverflow = true,
            AutoClose = true,
            DropShadowEnabled = false
        };

        private bool m_projectGoalsFlag;

        /// <summary>
        /// The value is -1 when none is given; ShowToolStrip refreshes task checks only when this
        /// is positive in goals mode.
        /// </summary>
        private int m_checkedtaskUniqueId;
        public Action<int> OnCloseEditControl;

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        /// <summary>
        /// Holds the time of the last non-cancelled close. It starts at today's midnight, so the
        /// first mouse-down is never seen as following a close.
        /// </summary>
        private DateTime m_DateTimeToolStripClosed;
        private readonly Task m_Task;
        private readonly PredecessorsPicker m_PredecessorsPicker;

        public PredecessorsPicker Picker
        {
            get { return m_PredecessorsPicker; }
        }

        public int SelectionStart
        {
            get { return textBox.SelectionStart; }
            set { textBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return textBox.SelectionLength; }
            set { textBox.SelectionLength = value; }
        }

        /// <summary>
        /// The task must be given when projectGoalsFlag is false, because the closing handler reads
        /// m_Task.ParentFile.
        /// </summary>
        public PredecessorsEditControl(Task task = null, bool projectGoalsFlag = false, int checkedtaskUniqueId = -1)
        {
            InitializeComponent();

            m_Task = task;
            m_projectGoalsFlag = projectGoalsFlag;
            m_checkedtaskUniqueId = checkedtaskUniqueId;

            dropButton.Click += DropButton_Click;
            dropButton.MouseDown += DropButtonOnMouseDown;
            // After this the picker host is the only item, and ToolStrip_Opened relies on it being
            // at index 0.
            ToolStrip.Items.Clear();

            m_DateTimeToolStripClosed = DateTime.Today;
            m_PredecessorsPicker = new PredecessorsPicker(task, m_projectGoalsFlag, checkedtaskUniqueId);
            // With no margin or padding and a fixed size, the popup is exactly the picker's size.
            var toolStripControlHost = new ToolStripControlHost(m_PredecessorsPicker)
            {
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                AutoSize = false,
                Size = m_PredecessorsPicker.Size
            };
            ToolStrip.Size = m_PredecessorsPicker.Size;
            ToolStrip.Items.Add(toolStripControlHost);

            ToolStrip.Opened += ToolStrip_Opened;
            ToolStrip.Closed += ToolStrip_Closed;

            if (m_projectGoalsFlag)
            {
                // In goals mode, checking a task closes the popup at once, and ToolStrip_Closed
                // then applies the choice.
                m_PredecessorsPicker.OnChecked += id => { ToolStrip.Close(); };
            }
        }

        private void ToolStrip_Closed(Object sender, ToolStripDropDownClosedEventArgs e)
        {
            // A cancelled close leaves both the text and the timestamp unchanged.
            if (ToolStrip.Canceled)
            {
                return;
            }

            // DropButtonOnMouseDown compares against this time to spot the click that caused the
            // close.
            m_DateTimeToolStripClosed = DateTime.Now;
            if (m_projectGoalsFlag)
            {
                var task = m_PredecessorsPicker.GetSelectedAndCheckedTask();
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
                // The current text is parsed into relations and reconciled with the picker.
                // Relations whose task was unpicked are removed, and a plain relation is added for
                // each newly picked task, while kept relations keep their details. For example,
                // relations to A and B with picked B and C become B unchanged plus a new C.
                var relationList = new MPPRelationList(m_Task.ParentFile, Text);
                var tasksList = m_PredecessorsPicker.GetPredecessors();
                relationList.RemoveIf(relation => !tasksList.Contains(relation.RelTask));
                foreach (Task task in tasksList)
                {
                    if (!relationList.Contains(task))
                    {
                        relationList.@add(new MPPRelation(m_Task.ParentFile) {RelTask = task});
                    }
                }
                // Concatenating with "" turns the list into its string form, which becomes the new
                // text.
                Text = relationList + "";
            }
        }

        private void ToolStrip_Opened(Object sender, EventArgs e)
        {
            ((ToolStripControlHost) ToolStrip.Items[0]).Control.Focus();
        }

        private void DropButton_Click(Object sender, EventArgs e)
        {
            ShowToolStrip();
        }

        private void DropButtonOnMouseDown(Object sender, MouseEventArgs mouseEventArgs)
        {
            // A mouse-down within 10 ms of the last close counts as the click that closed the
            // popup, so the following Click does not reopen it.
            if ((DateTime.Now - m_DateTimeToolStripClosed).TotalMilliseconds < 10)
            {
                ToShowToolStrip = false;
                return;
            }

            ToShowToolStrip = true;
        }

        public void ShowToolStrip()
        {
            if (!ToShowToolStrip)
            {
                return;
            }
            if (m_projectGoalsFlag && m_checkedtaskUniqueId > 0)
            {
                m_PredecessorsPicker.RefreshCheckedTaskItems();
            }
            else
            {
                m_PredecessorsPicker.RefreshCheckedItems();
            }
            // The popup goes below the control. It starts at the text box's screen point, 2 px
            // left, and moves down by the button height plus both margins, since LocationTextBox.Y
            // is 0. With button height 18 the offset is 20 px.
            var point = PointToScreen(textBox.Location);
            point.X -= 2;
            
            point.Offset(0, dropButton.Height - LocationTextBox.Y + TopMarginButton + BottomMarginButton);
            ToolStrip.Show(point);
        }


        protected override void OnResize(EventArgs e)
        {
            SetNewSize(Size);
        }

        protected override void OnFontChanged(EventArgs eventArgs)
        {
            textBox.Font = Font;
            // The text box follows the control's font, but the button always keeps the smaller
            // DropButtonFont.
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

        /// <summary>
        /// The height is shared too. The text box takes the full height, and the button loses one
        /// pixel above and below, so height 20 gives an 18-high button.
        /// </summary>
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
            int left = widthForTextBox;
            dropButton.Location = new Point(left, TopMarginButton);
            dropButton.Size = new Size(WidthButton - RightMarginButton,
                                       size.Height - TopMarginButton - BottomMarginButton);
        }

        public void SelectAll()
        {
            SelectionStart = 0;
            SelectionLength = textBox.TextLength;
        }

        public void SetCaretAtMousePosition(int x)
        {
            // The caret goes to the character nearest horizontal position x, with an empty
            // selection.
            var position = textBox.GetCharIndexFromPosition(new Point(x, 0));
            SelectionStart = position;
            SelectionLength = 0;
        }

        public int GetCharIndexFromPosition(int x)
        {
            return textBox.GetCharIndexFromPosition(new Point(x, 0));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // In goals mode, arrows and Enter get base handling, and Enter first moves focus to
            // Parent. Tab reports the key unhandled, and Backspace keeps base editing. Every other
            // key is tried as a task ID digit and then as a name-prefix character.
            if(m_projectGoalsFlag)
            {
                switch (keyData)
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Enter:
                        if (keyData == Keys.Enter && !Parent.Focused)
                        {
                            Parent.Focus();
                        }
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Tab:
                        return false;
                    case Keys.Back:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
                try
                {
                    Task task = null;
                    // On a match the text becomes "ID. Name", with everything after the digits
                    // selected, so the next digit typed replaces that tail. For example, typing 1
                    // and then 2 gives "12" and, if task 12 exists, shows "12. Name".
                    task = SuggestTaskById(keyData);
                    if (task != null)
                    {
                        string str = ". " + task.Name;
                        textBox.Text = task.ID + str;
                        textBox.SelectionStart = task.ID.ToString().Length;
                        textBox.SelectionLength = str.Length;
                        return true;
                    }
                    else {
                        // The text before the caret plus the typed character is lowercased. For a
                        // letter key, (char)keyData is the uppercase letter, so Keys.A gives 'a'.
                        string currShowingText = "";
                        for (int i = 0; i < textBox.SelectionStart; ++i)
                            currShowingText += textBox.Text[i];
                        var substr = (currShowingText + ((char)keyData).ToString()).ToLowerInvariant();
                        if (keyData != Keys.Space)
                            substr.Trim();

                        if (!string.IsNullOrEmpty(substr))
                        {
                            // The first task in AllTasks whose trimmed, lowercased name starts
                            // with the prefix is chosen.
                            foreach (Task t in Global.app.mFile.AllTasks)
                            {
                                var name = t.Name;
                                if (!string.IsNullOrEmpty(name))
                                {
                                    name = name.ToLowerInvariant().Trim();
                                    if (name.StartsWith(substr))
                                    {
                                        task = t;
                                        break;
                                    }
                                }
                            }
                        }
                        if (task != null)
                        { 
                            // The full name replaces the text, and the untyped rest stays
                            // selected. For example, prefix "de" on "Design" selects "sign" (start
                            // 2, length 4).
                            var text = task.Name;
                            textBox.Text = text;
                            textBox.SelectionStart = substr.Length;
                            textBox.SelectionLength = text.Length - substr.Length;
                            return true;
                        }
                    }
                }
                catch
                {
                    // Any exception during suggestion reports the key as unhandled.
                    return false;
                }
            }
            // If no task matched, the key gets default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Only the top-row keys D0–D9 count, and their names such as "D5" lose the "D" to leave
        /// the digit. If there is text before the caret, it must be all digits, or null is
        /// returned. Those digits go before the new one, and the result is looked up by ID (not
        /// UniqueID) in AllTasks.
        /// </summary>
        private Task SuggestTaskById(Keys keyData)
        {
            Task task = null;
            if (!(keyData >= Keys.D0 && keyData <= Keys.D9))
                return task;

            string newDigit = keyData.ToString().Replace("D", "");
            string currShowingText = String.Empty;
            for (int i = 0; i < textBox.SelectionStart; ++i)
                currShowingText += textBox.Text[i];
            if (currShowingText.Length > 0)//if not start typing and select some text with BackSpace\C 
            {
                if (String.IsNullOrEmpty(GetDigits()))
                    return task;

                newDigit = GetDigits() + newDigit ;
            }
            int id = -1;
            task = null;
            if (int.TryParse(newDigit, out id) && id >= 0)
            {
                task = (Task) Global.app.mFile.AllTasks.Find(t => ((Task) t).ID == id);
            }
            return task;
        }

        /// <summary>
        /// The method returns the text before the caret when every character is a digit, and the
        /// empty string otherwise. An empty prefix also gives the empty string.
        /// </summary>
        private string GetDigits()
        {
            string digits = "";
            for (int i = 0; i < textBox.SelectionStart; ++i)
                digits += textBox.Text[i];
            digits.Trim();
            foreach (char digit in digits)
            {
                if (digit < '0' || digit > '9')
                {
                    return string.Empty;
                }
            }
            return digits;
        }
    }
}
