using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.GridPanel
{
    /// <summary>Horizontal line class</summary>
    public class HorizontalLine : PanelDoubleBuffer
    {
        private string mText = string.Empty;
        private SizeF mTextDimension = SizeF.Empty;
        
        /// <summary>Initializes a new instance of the <see cref="HorizontalLine" /> class.</summary>
        public HorizontalLine()
        {
            Height = 2;
        }

        public string Text
        {
            get => mText;
            set
            {
                mText = value;
                // Clears the cached size so the next read of TextDimension measures the new text.
                mTextDimension = SizeF.Empty;
            }
        }

        /// <summary>Gets the desired dimensions of the current string.</summary>
        public SizeF TextDimension
        {
            get
            {
                // SizeF.Empty marks "not measured yet", so a measured size is reused until Text
                // changes.
                if (Equals(mTextDimension, SizeF.Empty))
                {
                    // The trailing space leaves a gap between the text and the line.
                    mTextDimension = CreateGraphics().MeasureString(Text + " ", Font);
                }
                return mTextDimension;
            }
        }

        /// <summary>Gets the height of the string</summary>
        public int TextHeight => (int)TextDimension.Height;

        /// <summary>Gets the width of the string</summary>
        public int TextWidth => (int)TextDimension.Width;

        /// <summary>Raises the <see cref="E:System.Windows.Forms.Control.Paint" /> event.</summary>
        /// <param name="e">The <see cref="T:System.Windows.Forms.PaintEventArgs" /> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            var rec = e.ClipRectangle;
            var grfx = e.Graphics;
            Pen pen;

            if (string.Equals(mText, string.Empty))
            {
                Height = 2;
                pen = new Pen(SystemColors.ControlDark);
                grfx.DrawLine(pen, rec.X, rec.Y, rec.X + rec.Width - 1, rec.Y);
                pen = new Pen(Color.White);
                grfx.DrawLine(pen, rec.X, rec.Y + rec.Height - 1, rec.X + rec.Width - 1, rec.Y + rec.Height - 1);
            }
            else
            {
                // With text, the control takes the text's height and the line is drawn at half
                // that height, starting after the text width.
                Height = TextHeight;
                grfx.DrawString(Text, Font, Brushes.Black, 0, 0);
                pen = new Pen(SystemColors.ControlDark);
                grfx.DrawLine(pen, TextWidth + rec.X, rec.Y + Height / 2, TextWidth + rec.X + rec.Width - 1, rec.Y + Height / 2);
                pen = new Pen(Color.White);
                grfx.DrawLine(pen, TextWidth + rec.X, rec.Y + rec.Height / 2 + 1, TextWidth + rec.X + rec.Width - 1, rec.Y + rec.Height / 2 + 1);
            }
        }

        /// <summary>Raises the <see cref="E:System.Windows.Forms.Control.Resize" /> event.</summary>
        /// <param name="eventargs">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnResize(System.EventArgs eventargs)
        {
            // Resets the height on every resize, so layout cannot stretch the line beyond 2 pixels
            // or the text height.
            if (string.Equals(mText, string.Empty))
            {
                Height = 2;
            }
            else
            {
                var tmpInt1 = (int)TextDimension.Height;
                Height = tmpInt1;
            }
            base.OnResize(eventargs);
        }
    }
}
