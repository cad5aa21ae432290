using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.Screens.Common
{
    /// <summary>
    /// The text editor of a grid cell: a plain text box hosted in a control of the cell's size.
    /// Tab reaches the key handlers, so the grid can move to the next cell.
    /// </summary>
    public class WpfTextBox : UserControl
    {
        public readonly TextBox m_TextBox;

        public WpfTextBox()
        {
            m_TextBox = new TextBox
            {
                BorderStyle = BorderStyle.None,
                Dock = DockStyle.Fill,
                AcceptsTab = true,
            };
            m_TextBox.TextChanged += (sender, e) => OnTextChanged(e);
            Controls.Add(m_TextBox);
        }

        public override string Text
        {
            get => m_TextBox.Text;
            set => m_TextBox.Text = value;
        }

        public int SelectionStart
        {
            get => m_TextBox.SelectionStart;
            set => m_TextBox.SelectionStart = value;
        }

        public int SelectionLength
        {
            get => m_TextBox.SelectionLength;
            set => m_TextBox.SelectionLength = value;
        }

        /// <summary>
        /// Gives the focus to the text box itself, so typing goes into it.
        /// </summary>
        public new bool Focus()
        {
            return m_TextBox.Focus();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            m_TextBox.Font = Font;
        }
    }
}
