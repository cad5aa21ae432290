/*
 * Date-and-time picker made of a borderless text box and a drop button that opens a
 * ToolStripDropDown, which hosts a panel holding a popup with header, calendar, footer and time
 * editor. The committed value lives in m_DateTime. Setting DateTime writes the text using Format
 * and pushes the date, hour and minute into the calendar and time editor. Calendar clicks, the
 * Today button and time edits flow back through RefreshDateTimeFromControls, but only while the
 * dropdown is visible. Typed text is read by ParseDate against the MPPFile date options, so
 * MppFile has to be set before ParseDate, GetCorrectStringFormatDate or the editing events run.
 * Closing the dropdown stamps a time that the drop button's mouse-down checks, so the click that
 * closed it does not reopen it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;
using ValdeTra.src.util;

namespace TalvaDor
{
    public class HDatePicker : UserControl
    {

        /// <summary>
        /// Raised only from the day-label click handler in the constructor, after the picked date
        /// is stored and the dropdown closed.
        /// </summary>
        public event EventHandler Closed;
        public bool IsManual { get; set; }
        /// <summary>
        /// When true, ParseDate passes true to DateUtil.AddDefaultStartOrEndTimeOfDay for typed
        /// text that has no explicit time.
        /// </summary>
        public bool IsForFinishDate { get; set; }

        /// <summary>
        /// Also routes typed text without an explicit time through
        /// DateUtil.AddDefaultStartOrEndTimeOfDay, with IsForFinishDate as the flag passed along.
        /// </summary>
        public bool IsForProjectStartDate { get; set; }

        /// <summary>
        /// Forwards to the inner text box; OnPaint also reads it to paint the read-only look.
        /// </summary>
        public bool ReadOnly
        {
            get => textBox.ReadOnly;
            set => textBox.ReadOnly = value;

        }


        public MPPFile MppFile
        {
            get => mFile;
            set => mFile = value;
        }


        #region Member Variables

        /// <summary>
        /// Text box offset inside the control; SetNewSize subtracts its X and ShowToolStrip uses
        /// its Y when placing the popup.
        /// </summary>
        private static readonly Point LocationTextBox = new Point(2, 2);

        public static readonly Font SansSerifFont = new Font(@"Microsoft Sans Serif", 9F, GraphicsUnit.Point);

        /// <summary>
        /// Drop button layout, in pixels: a fixed width plus 1-pixel margins on the top, right and
        /// bottom.
        /// </summary>
        private const int WidthButton = 16;
        private const int TopMarginButton = 1;
        private const int RightMarginButton = 1;

        private const int BottomMarginButton = 1;

        private readonly HCalendar m_Calendar;
        private readonly HTimeEditor m_TimeEditor;

        private ToolStripControlHost m_ToolStripControlHost;
        private HDatePickerPopUp m_DatePickerPopUp;

        /// <summary>
        /// AutoClose closes the dropdown on any click outside it, and its Closed event stamps
        /// m_DateTimeToolStripClosed.
        /// </summary>
        public readonly ToolStripDropDown ToolStrip = new ToolStripDropDown
        { CanOverflow = true, AutoClose = true, DropShadowEnabled = false };

        /// <summary>
        /// Committed value; popup edits replace its date, hours and minutes but keep its seconds
        /// and milliseconds.
        /// </summary>
        private DateTime m_DateTime;
        /// <summary>
        /// Time of the last dropdown close. It starts at today's midnight, so the first mouse-down
        /// on the button is well outside the 10 ms window.
        /// </summary>
        private DateTime m_DateTimeToolStripClosed;
        private bool m_IsDateTimeSet;

        /// <summary>
        /// Set on every drop button mouse-down and read by ShowToolStrip; it is false until the
        /// first mouse-down, so earlier ShowToolStrip calls do nothing.
        /// </summary>
        public bool ToShowToolStrip;
        private bool m_IsTimeEditorAllowed;
        public event EventHandler TextBoxTextChanged;

        #endregion

        #region Constructor, Dispose, OnResize, OnFontChanges, SetNewSize

        /// <summary>
        /// Order matters: InitializeComponent creates textBox, panel and dropButton;
        /// InitializePanel creates the popup and sizes the panel, which InitializeToolStrip then
        /// hosts; the calendar and time editor can only be taken from the popup after it exists.
        /// </summary>
        public HDatePicker()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            DoubleBuffered = true;
            InitializeComponent();
            InitializePanel();
            InitializeToolStrip();
            // Runs while m_Calendar is still null, so its setter only clears the text; the
            // calendar receives the flag a few lines below.
            IsDateTimeSet = true;
            CloseToolStripOnClick = true;
            m_DateTimeToolStripClosed = DateTime.Today;
            m_Calendar = m_DatePickerPopUp.calendar;
            m_TimeEditor = m_DatePickerPopUp.timeEditor;

            m_Calendar.IsMonthChangedIfCurrentLabelIsInOtherMonth = true;
            m_Calendar.IsDateTimeSet = IsDateTimeSet;
            // A calendar date change updates the value, and closes the dropdown only when
            // CloseToolStripOnClick is true.
            m_Calendar.OnDateTimeChanged += o =>
            {
                RefreshDateTimeFromControls();
                if (CloseToolStripOnClick)
                {
                    ToolStrip.Close();
                }

            };
            // Time edits update the value but never close the dropdown.
            m_TimeEditor.OnTimeChanged += o => RefreshDateTimeFromControls();
            m_Calendar.KeyDown += DatePicker_KeyDown;
            m_DatePickerPopUp.datePickerFooter.KeyDown += DatePicker_KeyDown;
            m_DatePickerPopUp.datePickerHeader.KeyDown += DatePicker_KeyDown;
            // The arrows page the calendar's shown month; the header label follows through the
            // handler added in SetLabelMonthAndYear.
            m_DatePickerPopUp.datePickerHeader.buttonLeftArrow.Click += ButtonLeftArrow_Click;
            m_DatePickerPopUp.datePickerHeader.buttonRightArrow.Click += ButtonRightArrow_Click;
            m_Calendar.OnMouseDoubleClickOnLabels += o =>
            {
                ToolStrip.Close();

            };
            // Senders that are not HLabelWithPosition are ignored. RefreshDateTimeFromControls
            // only works while the dropdown is visible, so it must run before Close.
            m_Calendar.OnMouseClickOnLabel += o =>
            {
                if (!(o is HLabelWithPosition hlbl)) return;
                m_Calendar.DateTime = hlbl.DateTime;
                RefreshDateTimeFromControls();
                ToolStrip.Close();
                Closed?.Invoke(this, EventArgs.Empty);
            };


            // Static, so each new picker replaces the font shared by all pickers; OnFontChanged
            // applies it to the drop button.
            DropButtonFont = new Font(@"Microsoft Sans Serif", 6F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            m_DatePickerPopUp.datePickerFooter.buttonTime.Click += (s, a) => ToggleTimeEditor();
            // Same order as the label click: refresh while the dropdown is still visible, then
            // close.
            m_DatePickerPopUp.datePickerFooter.buttonToday.Click += delegate
            {
                m_Calendar.DateTime = DateTime.Today;
                RefreshDateTimeFromControls();
                ToolStrip.Close();
            };
            m_TimeEditor.OnEnterKeyPressed += timeEditor_EnterKeyPressed;
            // The text box also has textBox_TextChanged attached in InitializeComponent, so each
            // text change raises both TextBoxTextChanged and DatePickerTextChanged.
            textBox.TextChanged += TextBox_TextChanged;

            // Needs m_Calendar, which is why it runs last.
            SetLabelMonthAndYear();
        }

        /// <summary>
        /// Call this method if the user can edit the texbox of this control, entering some a non valid date, and want that the text of this control
        /// return to the current date on the calendar, when the textbox lost focus.
        /// </summary>
        /// <param name="setText">Set to false if the current text if the control is set by other way. </param>
        public void InitDatePickerEditingEvents(bool setText = false)
        {
            // Handlers are added on every call, so a second call doubles the Leave and text-change
            // handling.
            if (setText)
            {
                Text = GetCorrectStringFormatDate(DateTime);
            }

            Leave += (s, ea) =>
            {
                // On leaving, text other than "NA" in any letter case that parses to a date other
                // than MinValue is rewritten in the file's default date format and stored; any
                // other text stays as typed.
                if (Text.ToUpperInvariant() != "NA" && ParseDate(Text, out DateTime nDate) && nDate != DateTime.MinValue)
                {
                    if (nDate != DateTime.MinValue)
                    {
                        Text = GetCorrectStringFormatDate(nDate);
                        DateTime = nDate;
                    }
                    else { Text = GetCorrectStringFormatDate(DateTime); }
                }
            };

            // DateTime.ToString() uses the culture's general pattern, not Format. Text in that
            // shape is replaced by the file-formatted string.
            TextBoxTextChanged += (s, ea) =>
            {
                if (DateTime.ToString() == Text)
                {
                    Text = GetCorrectStringFormatDate(DateTime);
                }
            };
        }

        public string GetCorrectStringFormatDate(DateTime date)
        {
            // Formats through MPPDate with the file's default date view option, so mFile and its
            // OptionsViewDate must be non-null.
            return new MPPDate(mFile, date).ToString(mFile.OptionsViewDate.Default);
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Passes null, not EventArgs.Empty, as the event arguments.
            TextBoxTextChanged?.Invoke(this, null);
        }

        /// <summary>
        /// Set to true by the constructor. It only affects the calendar's date-changed path; label
        /// click, double click and Today always close.
        /// </summary>
        public bool CloseToolStripOnClick { get; set; }

        public bool IsMonthChangedIfCurrentLabelIsInOtherMonth
        {
            get => m_Calendar.IsMonthChangedIfCurrentLabelIsInOtherMonth;
            set => m_Calendar.IsMonthChangedIfCurrentLabelIsInOtherMonth = value;
        }

        public bool IsMonthForSelectedDateTimeDisplayed
        {
            get => m_Calendar.IsMonthForSelectedDateTimeDisplayed;
            set => m_Calendar.IsMonthForSelectedDateTimeDisplayed = value;
        }



        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Bindable(true)]
        public override string Text
        {
            // With a file and parseable text, returns the parsed date in Format, which can differ
            // from what is displayed; otherwise it returns the raw text. ParseDate's fallback path
            // assigns DateTime, so reading Text can rewrite the value and the box.
            get
            {
                if(mFile != null && ParseDate(textBox.Text, out DateTime dateText))
                {
                    return dateText.ToString(Format);
                }

                return textBox.Text;

            }
            set
            {
                // Writes the raw text without touching DateTime; the value only follows through
                // Leave handling or ParseDate.
                textBox.Text = value;
            }
        }

        public DayOfWeek FirstDayOfWeek
        {
            get => m_Calendar.FirstDayOfWeek;
            set => m_Calendar.FirstDayOfWeek = value;
        }

        /// <summary>
        /// Used for both display and ParseExact; a null Format makes DateTime.ToString fall back to
        /// the general "G" pattern.
        /// </summary>
        public string Format { get; set; }


        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }

        public DateTime DateTime
        {
            get => m_DateTime;
            // Writing the text fires the text box's change handlers, which clear
            // incompleteDateFormat, before the calendar and time editor are updated.
            set
            {
                m_DateTime = value;
                textBox.Text = m_DateTime.ToString(Format);
                SetDateTimeForViews(value);
            }
        }

        public static Font DropButtonFont { get; set; }

        public bool IsTimeEditorAllowed
        {
            get => m_IsTimeEditorAllowed;
            set
            {
                m_IsTimeEditorAllowed = value;
                // The footer is told which buttons to show; ToggleTimeEditor does nothing until
                // this is true.
                m_DatePickerPopUp.datePickerFooter.SetButtons(value);
            }
        }

        public void ToggleTimeEditor()
        {
            if (!IsTimeEditorAllowed) { return; }

            m_DatePickerPopUp.ToggleTimeEditor();
            // The popup changes its own size when toggling; resizing the panel lets the Resize
            // handler resize the host.
            panel.Size = m_DatePickerPopUp.Size;
        }

        public bool IsDateTimeSet
        {
            get => m_IsDateTimeSet;
            set
            {
                m_IsDateTimeSet = value;
                // The text is cleared on every assignment, including setting it to true.
                textBox.Text = "";
                if (m_Calendar != null)
                {
                    m_Calendar.IsDateTimeSet = value;
                }
            }
        }

        public int SelectionStart
        {
            get => textBox.SelectionStart;
            set => textBox.SelectionStart = value;
        }

        public int SelectionLength
        {
            get => textBox.SelectionLength;
            set => textBox.SelectionLength = value;
        }

        #endregion

        #region Private Methods

        private void timeEditor_EnterKeyPressed()
        {
            if (ToolStrip.Visible)
            {
                ToolStrip.Close();
            }
        }

        private void DatePicker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && ToolStrip.Visible)
            {
                ToolStrip.Close();
            }
        }

        /// <summary>
        /// Builds the value from the calendar's year, month and day and the editor's 24-hour hours
        /// and minutes, keeping the previous seconds. For example, a calendar day D, editor 14:05
        /// and a prior value at :30 seconds give D at 14:05:30. It writes the text directly rather
        /// than through DateTime, so the views are not pushed back.
        /// </summary>
        private void RefreshDateTimeFromControls()
        {
            if (ToolStrip.Visible)
            {
                m_DateTime = new DateTime(m_Calendar.DateTime.Year, m_Calendar.DateTime.Month, m_Calendar.DateTime.Day,
                                          m_TimeEditor.Hours24, m_TimeEditor.Minutes, m_DateTime.Second, m_DateTime.Millisecond);
                textBox.Text = m_DateTime.ToString(Format);
            }
            
        }

        private void SetDateTimeForViews(DateTime value)
        {
            m_Calendar.DateTime = value;
            // Only hour and minute go to the editor; seconds stay in m_DateTime.
            m_TimeEditor.Hours24 = value.Hour;
            m_TimeEditor.Minutes = value.Minute;
        }

        private void SetLabelMonthAndYear()
        {
            // The month names are captured once from the current culture and reused by the handler
            // below. MonthNames is zero-based, so month 3 reads monthNames[2], giving for example
            // "March, " followed by the year.
            var monthNames = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;

            m_DatePickerPopUp.datePickerHeader.labelMonthAndYear.Text =
                        monthNames[m_Calendar.FirstDayInShownMonth.Month - 1] + ", " + m_Calendar.FirstDayInShownMonth.Year;
            

            m_Calendar.OnFirstDayInShownMonthChanged += sender =>
            {
                m_DatePickerPopUp.datePickerHeader.labelMonthAndYear.Text =
                    monthNames[m_Calendar.FirstDayInShownMonth.Month - 1] + ", " +
                        m_Calendar.FirstDayInShownMonth.Year;
            };
        }

        private void ButtonRightArrow_Click(object sender, EventArgs e)
        {
            m_Calendar.NextMonth();
        }

        private void ButtonLeftArrow_Click(object sender, EventArgs e)
        {
            m_Calendar.PreviousMonth();
        }

        private void InitializePanel()
        {
            // The popup has a fixed 242x206 size, and the panel copies it so InitializeToolStrip
            // can size the host from the panel.
            m_DatePickerPopUp = new HDatePickerPopUp
            {
                Size = new Size(242, 206)
            };

            panel.Controls.Add(m_DatePickerPopUp);
            panel.Size = m_DatePickerPopUp.Size;
        }

        protected void InitializeToolStrip()
        {
            // Clears any earlier items so the host is the dropdown's only item.
            ToolStrip.Items.Clear();

            panel.AutoScroll = false;
            panel.AutoSize = false;

            m_ToolStripControlHost = new ToolStripControlHost(panel)
            {
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                AutoSize = false,
                Size = panel.Size
            };
            // .NET's ToolStripControlHost shows the control it hosts and follows its size; Mono's
            // does neither.
            panel.Visible = true;
            panel.Resize += (s, e) => m_ToolStripControlHost.Size = panel.Size;

            ToolStrip.Size = panel.Size;
            ToolStrip.Items.Add(m_ToolStripControlHost);
            // Closed stamps the close time for the mouse-down check; VisibleChanged syncs the
            // popup with the text when it opens.
            ToolStrip.Closed += OnToolStripClosed;
            ToolStrip.VisibleChanged += OnToolStripOnVisibleChanged;
        }

        private void OnToolStripClosed(object sender, EventArgs args)
        {
            m_DateTimeToolStripClosed = DateTime.Now;
        }

        private void OnToolStripOnVisibleChanged(object sender, EventArgs args)
        {
            if (ToolStrip.Visible)
            {
                // Unchanged text means the views just show the committed value, and the popup is
                // not focused.
                if (m_DateTime.ToString(Format) == textBox.Text)
                {
                    SetDateTimeForViews(m_DateTime);
                    return;
                }

                m_DatePickerPopUp.Focus();

                // With a file, parseable typed text is shown in the calendar, and text that does
                // not parse leaves the views as they were. Without a file the views reset to
                // today. In both cases m_DateTime is unchanged until the user picks something.
                if (mFile != null)
                {
                    if (ParseDate(textBox.Text, out DateTime date))
                    {
                        m_Calendar.IsDateTimeSet = true;
                        SetDateTimeForViews(date);
                    }
                }
                else
                {
                    m_Calendar.IsDateTimeSet = true;
                    SetDateTimeForViews(DateTime.Today);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Every resize lays out the text box and drop button again from the new size.
            SetNewSize(Size);
        }

        protected override void OnFontChanged(EventArgs eventArgs)
        {
            textBox.Font = Font;
            // The text box follows the control's font; the drop button always uses the shared
            // DropButtonFont.
            dropButton.Font = DropButtonFont;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            textBox.ForeColor = ForeColor;
        }

        private void SetNewSize(Size size)
        {
            // For a 120-pixel-wide control: 120 - 16 - 2 - 2 = 100 pixels for the text box, the
            // button at x = 102, and a button height equal to the control height minus 2.
            var widthForTextBox = size.Width - WidthButton - 2 * RightMarginButton - LocationTextBox.X;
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
            dropButton.Location = new Point(widthForTextBox + 2, TopMarginButton);
            dropButton.Size = new Size(WidthButton,
                size.Height - TopMarginButton - BottomMarginButton);
        }

        private void dropButton_Click(object sender, EventArgs e)
        {
            ShowToolStrip();
        }

        public void ShowToolStrip()
        {
            if(!ToShowToolStrip) return;

            // Starts at the text box's screen position (y = 2 inside the control) and moves left
            // by the panel width minus the control width, so the right edges line up; a 242-pixel
            // panel under a 120-pixel control moves 122 pixels left.
            var point = PointToScreen(textBox.Location);
            point.X -= (panel.Size.Width - Size.Width);
            // The offset equals dropButton.Height - 2 + 2, that is the button height of control
            // height minus 2. Added to y = 2, this puts the popup's top at the control's bottom
            // edge.
            point.Offset(0, dropButton.Height - LocationTextBox.Y + TopMarginButton + BottomMarginButton);
            ToolStrip.Show(point);
        }

        private void DropButtonOnMouseDown(object sender, MouseEventArgs mouseEventArgs)
        {
            
            // If the dropdown closed less than 10 ms before this mouse-down, the same click closed
            // it through AutoClose. The following Click then finds ToShowToolStrip false and does
            // not reopen it.
            if ((DateTime.Now - m_DateTimeToolStripClosed).TotalMilliseconds < 10)
            {
                ToShowToolStrip = false;
                return;
            }

            ToShowToolStrip = true;
        }

        /// <summary>
        /// Parse a text already verifying the enable options of date tipe allowed in the MPPFile.
        /// </summary>
        /// <param name="text">Text to be parsed.</param>
        /// <param name="newDate">Resultant parsed date.</param>
        /// <returns>True if the text value is valid.</returns>
        public bool ParseDate(string text, out DateTime newDate, bool allowEmpty = false)
        {

            MPPDate mppDate = null;

            
            // Default option 14 takes the ParseExact path with a lenient fallback; every other
            // option lets MPPDate parse the text.
            if (mFile.OptionsViewDate != null && mFile.OptionsViewDate.Default == 14)
            {
                try
                {
                    // On success newDate is later replaced by mppDate.Date; ParseExact here only
                    // gates which MPPDate input is used.
                    newDate = DateTime.ParseExact(text, Format, CultureInfo.CurrentCulture);
                    mppDate = new MPPDate(mFile, text, allowEmpty);
                }
                catch (Exception)
                {
                    // The current value is kept in case the lenient parse also fails, in which
                    // case it is returned with false.
                    DateTime lastValidDate = DateTime;

                    try
                    {
                        lastValidDate = DateTime.Parse(text);

                        // A parsed time of exactly midnight, typed or not, takes the current
                        // value's time of day; for example, a day parsed at 00:00 while the value
                        // is at 08:30 becomes that day at 08:30.
                        if (lastValidDate.TimeOfDay.TotalSeconds == 0)
                        {
                            lastValidDate += DateTime.TimeOfDay;
                        }

                        DateTime = new DateTime(lastValidDate.Ticks);

                        // Set after the DateTime assignment, because that assignment changes the
                        // text and textBox_TextChanged clears this flag.
                        incompleteDateFormat = true;
                    }
                    catch
                    {
                        newDate = new DateTime(lastValidDate.Ticks);
                        return false;
                    }

                    mppDate = new MPPDate(mFile, lastValidDate.ToString(), allowEmpty);
                }
            }
            else
            {
                mppDate = new MPPDate(mFile, text, allowEmpty);
                if (IsForFinishDate || IsForProjectStartDate)
                {
                    // The HashSet drops a separator shared by the UI culture and the culture; ":"
                    // is always included.
                    string[] separators = new HashSet<string>
                    {
                        CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator,
                        CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator,
                        ":"
                    }.ToArray();

                    if (!DateUtil.HasTextExplicitTime(text, mppDate.Date, separators))
                    {                    
                        mppDate.Date = DateUtil.AddDefaultStartOrEndTimeOfDay(mFile, mppDate.Date,
                            IsForFinishDate);
                    }
                }
            }

            newDate = mppDate.Date;

            // True only when MPPDate marks the date both correct and in range.
            return mppDate.correct ? mppDate.inrange : false;
        }

        public string GetRightDateValue()
        {
            // If the text still matches the committed value, or the fallback parse marked it
            // incomplete, the committed value is returned in the file's default format; otherwise
            // the Text getter's result is returned.
            if (DateTime.ToString(Format) == textBox.Text || incompleteDateFormat) return GetCorrectStringFormatDate(DateTime);

            return Text;
        }

        public DateTime GetRightDate()
        {
            DateTime lastValidDate = DateTime;
            // ParseDate writes its out value even on failure, so a failed parse resets to the
            // committed value. Empty text is allowed here.
            if (DateTime.ToString(Format) != textBox.Text && mFile != null &&
                !ParseDate(textBox.Text, out lastValidDate, true)) lastValidDate = DateTime;
            return lastValidDate;
        }

        public void Dispose()
        {
            // The popup parts are disposed by Dispose(bool), which a parent form's dispose reaches too.
            if (IsDisposed) { return; }
            base.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Width - 1 and Height - 1 keep DrawRectangle's outline inside the client area,
            // because GDI+ draws one pixel past the given size.
            if (Enabled)
            {
                e.Graphics.FillRectangle(HUtils.WhitheBrush, new Rectangle(ClientRectangle.X, ClientRectangle.Y,
                    Width - 1, Height - 1));

                e.Graphics.DrawRectangle(HUtils.ComboBoxEnabledBorderPen, new Rectangle(ClientRectangle.X,
                    ClientRectangle.Y, Width - 1, Height - 1));
            }
            else
            {
                e.Graphics.FillRectangle(HUtils.DatePickerDisabledBrush, new Rectangle(ClientRectangle.X, ClientRectangle.Y,
                    Width - 1, Height - 1));
                e.Graphics.DrawRectangle(HUtils.ButtonDisabledBorderPen, new Rectangle(ClientRectangle.X, ClientRectangle.Y,
                    Width - 1, Height - 1));
            }

            // Painted after the enabled or disabled look, so a read-only control gets the disabled
            // fill with the enabled border, even when it is disabled.
            if (ReadOnly)
            {
                e.Graphics.FillRectangle(HUtils.DatePickerDisabledBrush, new Rectangle(ClientRectangle.X, ClientRectangle.Y,
                    Width - 1, Height - 1));

                e.Graphics.DrawRectangle(HUtils.ComboBoxEnabledBorderPen, new Rectangle(ClientRectangle.X,
                    ClientRectangle.Y, Width - 1, Height - 1));
            }
        }
        #endregion

        /// <summary>
        /// Assigned only through MppFile; the Text getter, OnToolStripOnVisibleChanged and
        /// GetRightDate check it for null, while ParseDate and GetCorrectStringFormatDate use it
        /// directly.
        /// </summary>
        private MPPFile mFile;
        /// <summary>
        /// Set when ParseDate commits a leniently parsed date, and cleared on any text box change.
        /// </summary>
        private bool incompleteDateFormat;

        protected HDropDownButton dropButton;
        protected HPanelDoubleBuffer panel;
        protected HTextBox textBox;

        /// <summary> 
        /// Required designer variable. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The IsDisposed checks let repeated calls skip parts already released. The
                // dropdown's items are cleared before the host is disposed, and the host is
                // disposed before the dropdown.
                if (m_Calendar != null && !m_Calendar.IsDisposed) { m_Calendar.Dispose(); }
                if (m_TimeEditor != null && !m_TimeEditor.IsDisposed) { m_TimeEditor.Dispose(); }
                if (m_DatePickerPopUp != null && !m_DatePickerPopUp.IsDisposed) { m_DatePickerPopUp.Dispose(); }
                if (ToolStrip != null && !ToolStrip.IsDisposed) { ToolStrip.Items.Clear(); }
                if (m_ToolStripControlHost != null && !m_ToolStripControlHost.IsDisposed) { m_ToolStripControlHost.Dispose(); }
                if (ToolStrip != null && !ToolStrip.IsDisposed) { ToolStrip.Dispose(); }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dropButton = new TalvaDor.HDropDownButton();
            this.textBox = new TalvaDor.HTextBox();
            this.panel = new TalvaDor.HPanelDoubleBuffer();
            this.SuspendLayout();
            //
            // dropButton
            //
            this.dropButton.Location = new System.Drawing.Point(96, -2);
            this.dropButton.Name = "dropButton";
            this.dropButton.Size = new System.Drawing.Size(75, 23);
            this.dropButton.TabIndex = 2;
            this.dropButton.Click += new System.EventHandler(this.dropButton_Click);
            this.dropButton.MouseDown += DropButtonOnMouseDown;
            this.dropButton.UseVisualStyleBackColor = true;
            this.dropButton.Font = DropButtonFont;
            this.dropButton.TextAlign = ContentAlignment.MiddleCenter;
            //
            // textBox
            //
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(100, 14);
            this.textBox.TabIndex = 1;
            this.textBox.TextChanged += textBox_TextChanged;
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Tag = this;
            //
            // panel
            //
            this.panel.ForeColor = System.Drawing.Color.Black;
            this.panel.Location = new System.Drawing.Point(3, 27);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(100, 100);
            this.panel.TabIndex = 0;
            this.panel.Text = "panel";
            this.panel.Visible = false;
            // 
            // DatePicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.dropButton);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Padding = new Padding(0);
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.None;
            this.Name = "ComboBoxWithListBox";
            this.ResumeLayout(false);
        }

        #endregion
        
        private void textBox_TextChanged(object _sender, EventArgs e)
        {
            // Any edit clears the flag, so GetRightDateValue stops substituting the committed
            // value.
            incompleteDateFormat = false;
            OnDatePickerTextChanged();
        }

        public event ChangedEventHandler DatePickerTextChanged;
        protected virtual void OnDatePickerTextChanged()
        {
            // Copying to a local before the null check keeps a handler removed in between from
            // being invoked as null.
            ChangedEventHandler handler = DatePickerTextChanged;
            handler?.Invoke(this);
        }
    }
}
