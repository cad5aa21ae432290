/*
 * Shows a one-line list of online users, each name on its own background color, plus a
 * right-aligned status text. RefreshUI rebuilds the line from NameAndColors, appending names while
 * the measured text still fits the box width. Once a name does not fit, it appends "... " and
 * moves that user and every later one into a hidden list. Hovering over the dots shows an
 * owner-drawn tooltip that paints those hidden names with their colors. Rebuilds run on Load and
 * on each resize, and RefreshOnlineUsers and SetRightText marshal their work onto the UI thread
 * with Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.Collaborative
{
    public partial class CollaborativeInfoControl : UserControl, GalraLix.src.Screens.Collaborative_Gantt_Chart.ICollaborationInfo
    {
        /// <summary>
        /// Hidden from designer serialization; callers fill or replace the list and then call
        /// RefreshOnlineUsers to redraw.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<NameAndColor> NameAndColors { get; set; } = new List<NameAndColor>();
        /// <summary>
        /// Users that did not fit on the line; rebuilt by RefreshUI and read by both tooltip sizing
        /// and drawing.
        /// </summary>
        private readonly List<NameAndColor> _usersNotVisible = new List<NameAndColor>();
        private ToolTip _toolTip;
        /// <summary>
        /// Keeps Show from being called again on every mouse move while the pointer stays over the
        /// dots.
        /// </summary>
        private bool _isToolTipShown;
        private string _usersNotVisibleText;
        private bool _dotsAreVisible;
        public CollaborativeInfoControl()
        {
            InitializeComponent();
            var licenseUsageMode = LicenseManager.UsageMode;
            // Tooltip and event wiring happen only at runtime, so the designer gets a plain
            // control.
            if (licenseUsageMode != LicenseUsageMode.Designtime)
            {
                onlineUserRtb.ForeColor = Color.Black;

                _toolTip = new ToolTip { OwnerDraw = true };
                _toolTip.Popup += ToolTipOnPopup;
                _toolTip.Draw += ToolTipDraw;

                Resize += OnResize;
                onlineUserRtb.MouseMove += OnlineUserOnMouseMove;
                onlineUserRtb.MouseLeave += (sender, args) => RemoveToolTip();
            }
        }

        private void ToolTipOnPopup(object sender, PopupEventArgs popupEventArgs)
        {
            // Sizes the popup from the joined hidden-name text, then adds 3 px of width per hidden
            // user and 3 px of height; for example, 4 hidden users add 12 px of width.
            popupEventArgs.ToolTipSize = TextRenderer.MeasureText(_usersNotVisibleText, onlineUserRtb.Font);
            popupEventArgs.ToolTipSize = new Size(popupEventArgs.ToolTipSize.Width + _usersNotVisible.Count * 3, popupEventArgs.ToolTipSize.Height + 3);
        }

        /// <summary>
        /// When dots are shown the text ends with "... ", so for a text of length L the dots sit at
        /// L-4..L-2. The bounds accept exactly those indices; for L = 30, that is 26, 27 and 28.
        /// </summary>
        public bool IsOverDots(RichTextBox control, MouseEventArgs e)
        {
            if (!_dotsAreVisible)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(control.Text))
            {
                return false;
            }

            var nearestChar = control.GetCharIndexFromPosition(e.Location);
            return nearestChar > (control.Text.Length - 5) && nearestChar < (control.Text.Length - 1);
        }

        /// <summary>
        /// Returns the whitespace-delimited token around the character nearest the cursor. Example:
        /// in "Ann, Bob" with the cursor on 'o' (index 6), start stops at 5 and end stops at 7,
        /// giving "Bob".
        /// </summary>
        public static string GetWordUnderCursor(RichTextBox control, MouseEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(control.Text))
            {
                return null;
            }

            // get char under cursor
            var i = control.GetCharIndexFromPosition(e.Location);

            // token is a whitespace?
            if (char.IsWhiteSpace(control.Text[i]))
            {
                return null; // token only contains the whitespace
            }

            // find start of token
            var start = i;
            for (; start > 0; start--)
            {
                if (char.IsWhiteSpace(control.Text[start - 1]))
                {
                    break; // we found a whitespace previous the token
                }
            }

            // find end of token
            var end = i;
            for (; end < control.Text.Length - 1; end++)
            {
                if (char.IsWhiteSpace(control.Text[end + 1]))
                {
                    break; // we found the next whitespace after the token
                }
            }

            // return the token
            return control.Text.Substring(start, end - start + 1);
        }

        /// <summary>
        /// Clears the flag as well as hiding the tip, so the next hover over the dots shows it
        /// again.
        /// </summary>
        private void RemoveToolTip()
        {
            _isToolTipShown = false;
            _toolTip.RemoveAll();
        }

        private void ShowToolTip(int x, int y)
        {
            if (!_isToolTipShown)
            {
                _isToolTipShown = true;
                _toolTip.Show(_usersNotVisibleText, this, x, y);
            }
        }

        /// <summary>
        /// The tooltip appears only when users are hidden and the pointer is over the dots; any
        /// other movement hides it.
        /// </summary>
        private void OnlineUserOnMouseMove(object sender, MouseEventArgs mouseEventArgs)
        {
            if (_usersNotVisible.Count > 0)
            {
                if (IsOverDots(onlineUserRtb, mouseEventArgs))
                {
                    ShowToolTip(mouseEventArgs.X, mouseEventArgs.Y);
                }
                else
                {
                    RemoveToolTip();
                }
            }
            else
            {
                RemoveToolTip();
            }
        }

        /// <summary>
        /// Paints each hidden user's name on a block of its color, left to right, advancing by the
        /// measured width of the name plus a space.
        /// </summary>
        private void ToolTipDraw(object sender, DrawToolTipEventArgs e)
        {
            var font = onlineUserRtb.Font;
            e.Graphics.DrawRectangle(new Pen(Color.White), e.Bounds);
            e.DrawBorder();
            var point = new PointF(2, 2);
            foreach (var nameAndColor in _usersNotVisible)
            {
                var size = TextRenderer.MeasureText(nameAndColor.Name + " ", font);
                e.Graphics.FillRectangle(new SolidBrush(nameAndColor.Color),
                    point.X,
                    point.Y,
                    point.X + size.Width,
                    e.Bounds.Height - point.Y - 2);

                e.Graphics.DrawString(nameAndColor.Name + ", ",
                    font,
                    new SolidBrush(Color.Black),
                    point);
                point.X += size.Width;
            }
        }

        private void OnResize(object sender, EventArgs eventArgs)
        {
            // A new width moves the point where names stop fitting, so the whole line is rebuilt.
            RefreshUI();
        }

        private void CollaborativeInfoControl_Load(object sender, EventArgs e)
        {
            RefreshOnlineUsers();
        }

        public void RefreshOnlineUsers()
        {
            if (DesignMode) return;

            Invoke(new Action(RefreshUI));
        }

        private void RefreshUI()
        {
            // All hover state is reset first so hidden users from an earlier layout do not linger.
            _usersNotVisibleText = string.Empty;
            _dotsAreVisible = false;
            _usersNotVisible.Clear();
            onlineUserRtb.ResetText();
            onlineUserRtb.AppendText(Global.lang.ValueForKey("kCollaborate_OnlineUsers") + ": ");
            var append = false;
            foreach (var nameAndColor in NameAndColors)
            {
                // Measures the current text plus the candidate name and ", " against the box
                // width. After the first misfit, append stays true, so later names are hidden even
                // if they are shorter.
                if (!append && TextRenderer.MeasureText(onlineUserRtb.Text + nameAndColor.Name + ", ", onlineUserRtb.Font).Width < onlineUserRtb.Width)
                {
                    onlineUserRtb.AppendText(nameAndColor.Name, nameAndColor.Color);
                    onlineUserRtb.AppendText(", ");
                }
                else
                {
                    if (!append)
                    {
                        onlineUserRtb.AppendText("... ");
                        _dotsAreVisible = true;
                        append = true;
                    }
                }

                // Reached for the first name that did not fit and for every name after it.
                if (append)
                {
                    _usersNotVisibleText += nameAndColor.Name + ", ";
                    _usersNotVisible.Add(nameAndColor);
                }
            }
        }

        /// <summary>
        /// Writes the modification line, right-aligns the whole text, then collapses the selection
        /// to the end so nothing stays highlighted.
        /// </summary>
        private void UpdateLatestModification(DateTime dateTime, string name)
        {
            lastUpdateRtb.ResetText();
            lastUpdateRtb.AppendText("Last Update: " + dateTime.ToShortDateString() + " " + dateTime.ToShortTimeString() + " Update by: " + name);
            lastUpdateRtb.SelectAll();
            lastUpdateRtb.SelectionAlignment = HorizontalAlignment.Right;
            lastUpdateRtb.Select(lastUpdateRtb.TextLength, 0);
        }

        /// <summary>
        /// Replaces the right-hand text, right-aligns it and moves the box flush with the control's
        /// right edge.
        /// </summary>
        public void SetRightText(string text)
        {
            Invoke(new Action(() =>
            {
                lastUpdateRtb.ResetText();
                lastUpdateRtb.AppendText(text);
                lastUpdateRtb.SelectAll();
                lastUpdateRtb.SelectionAlignment = HorizontalAlignment.Right;
                lastUpdateRtb.Location = new Point(Width - lastUpdateRtb.Width, lastUpdateRtb.Location.Y);
            }));
        }
    }

    /// <summary>
    /// A user's display name and the background color used for it on the line and in the tooltip.
    /// </summary>
    public class NameAndColor
    {
        public string Name { get; set; }
        public Color Color { get; set; }
    }
}
