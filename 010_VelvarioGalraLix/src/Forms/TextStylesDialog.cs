/*
 * Text-style editing dialog for a view. It copies the view's text styles into a name-keyed
 * dictionary and lets the user pick one entry, or a combined "All" entry, in the combo box. The
 * chosen entry is edited through the font, style, size, color and line controls, and the copies go
 * back to the view only when OK is confirmed. Choosing an entry runs SetDialogTextStyle, which
 * loads the style into the controls while m_HandlersEnabled is cleared, so the change events it
 * causes do nothing. Each handler then syncs the edited style through GetTextStyleFromDialog and
 * redraws the preview. In All mode most handlers instead push the changed property into every
 * stored style, and UpdateAllStyle rebuilds the combined entry from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Velvario.GalraLix.Screens.Common;
using Velvario.HReports;
using ValdeTra.Mpp;
using static ValdeTra.Mpp.UndoRedo;
using ValdeTra.src.support.Tracking;
using ValdeTra.Support.Collections;
using Velvario.Views.Timeline.SharedModels;
using Velvario.Views.Timeline;
using Velvario.Views.Timeline.SharedModels.Models;
using Velvario.Views.Timeline.TimelineView.TextStyles;

namespace Velvario.GalraLix.Forms
{
    public partial class TextStylesDialog : Form
    {
        /// <summary>
        /// Gate checked first by every control-change handler. It stays false until
        /// InitFontsDisplay ends, so selections made during setup do nothing, and
        /// SetDialogTextStyle and txtSizes_TextChanged clear it while they set controls from code.
        /// </summary>
        private bool m_HandlersEnabled;
        /// <summary>
        /// Families that offer a Regular style, in the same order as the names in listFonts, so an
        /// index into one list is also valid for the other.
        /// </summary>
        private ArrayList m_FontFamilies;
        private ViewData m_View;
        /// <summary>
        /// Working copies keyed by the names shown in cmbStyles. GetStyleByIndex and SaveStyles
        /// find entries by position, so the values must enumerate in the order they were added,
        /// which matches the combo order and the order of m_View.TextStyles.
        /// </summary>
        private Dictionary<string, TextStyle> m_TextStyles;
        /// <summary>
        /// Style the controls currently edit; in All mode it is the combined object UpdateAllStyle
        /// builds.
        /// </summary>
        private TextStyle m_TextStyle;

        public TextStyle CurrentTextStyle
        {
            get { return m_TextStyle; }
        }

        /// <summary>
        /// True while combo entry 0 is selected; it makes the change handlers apply a value to
        /// every stored style.
        /// </summary>
        private bool isAll = true;
        /// <summary>
        /// Display text and dictionary key of the combined entry. SetLanguage replaces it with the
        /// localized text, which must happen before InitStylesList adds the key.
        /// </summary>
        private string sAll= "All";
        /// <summary>
        /// Text color captured when OK was last confirmed, returned by GetLastSelectedColor.
        /// </summary>
        private Color pickedColor = Color.Black;

        /// <summary>
        /// Order matters here. SetLanguage must set sAll before InitStylesList adds that key. The
        /// font and size lists must also be filled first, because the combo selection made in
        /// InitStylesList runs SetDialogTextStyle, which looks fonts up in listFonts and
        /// m_FontFamilies.
        /// </summary>
        public TextStylesDialog(ViewData mView)
        {
            // Reports the dialog as opened each time the form loads, not at construction.
            this.Load += (s, e) =>
            {
                Tracking.Track_DialogOpened(GetType().Name);
            };

            m_View = mView;

            InitializeComponent();
            InitFontsDisplay();
            SetLanguage(false);
            InitStylesList();
        }

        public void SetLanguage(bool ByPass)
        {
            Text = Global.lang.ValueForKey("kTextStyles");
            lblFont.Text = Global.lang.ValueForKey("kFont") + ":";
            groupBox1.Text = Global.lang.ValueForKey("kBars_Color");
            lblColor.Text = Global.lang.ValueForKey("kCustomFieldText") + ":";
            groupBox_Sample.Text = Global.lang.ValueForKey("kBars_Sample");
            label2.Text = Global.lang.ValueForKey("kFRMProperties_General_Size");
            lblBkColor.Text = Global.lang.ValueForKey("kTextStyles_Background") + ":";
            chkUnderline.Text = Global.lang.ValueForKey("kTextStyles_Underline");
            chkStrike.Text = Global.lang.ValueForKey("kTextStyles_Strike");
            label1.Text = Global.lang.ValueForKey("kTextStyles_FontStyle");
            label3.Text = Global.lang.ValueForKey("kTextStyles_Items");
            button_OK.Text = Global.lang.ValueForKey("kOK");
            button_Cancel.Text = Global.lang.ValueForKey("kCancel");
            button_Help.Text = Global.lang.ValueForKey("kHelp");
            // sAll is the dictionary key of the combined entry. Calling this again after
            // InitStylesList would leave the existing key unmatched, and UpdateAllStyle would then
            // add a second combined entry.
            sAll = Global.lang.ValueForKey("kAll");
        }

       

        /// <summary>
        /// Fills listFonts and the text box's autocomplete source from the installed families that
        /// support Regular. It then selects the first size and font while handlers are still
        /// disabled, and enables the handlers last.
        /// </summary>
        private void InitFontsDisplay()
        {
            AutoCompleteStringCollection autoCompList = new AutoCompleteStringCollection();

            m_FontFamilies = new ArrayList();
            InstalledFontCollection installedFonts = new InstalledFontCollection();
            for (int i = 0; i < installedFonts.Families.Length; i++)
            {
                // Skipping families without Regular is what keeps m_FontFamilies and listFonts
                // index-aligned.
                if (installedFonts.Families[i].IsStyleAvailable(FontStyle.Regular))
                    m_FontFamilies.Add(installedFonts.Families[i]);
            }

            txtFonts.AutoCompleteCustomSource = autoCompList;

            foreach (FontFamily ff in m_FontFamilies)
            {
                listFonts.Items.Add(ff.Name);
                autoCompList.Add(ff.Name);
            }

            // Both selections raise their change events, and the handlers return at once because
            // m_HandlersEnabled is still false.
            listSizes.SelectedIndex = 0;
            listFonts.SelectedIndex = 0;
            m_HandlersEnabled = true;
        }

        /// <summary>
        /// Maps the combo selection to a TextStyleTypes value by taking the same-position entry
        /// from the localized list FormatHelper builds. This relies on combo positions matching
        /// that list.
        /// </summary>
        public TextStyleTypes GetItemToChange()
        {
            var enumListTypes = FormatHelper.CreateTextStyleTypesList(Global.lang);
            int index = cmbStyles.SelectedIndex;
            TextStyleTypes enumType = FormatHelper.GetItemToChange(enumListTypes[index], Global.lang);

            return enumType;
        }

        /// <summary>
        /// Builds m_TextStyles and the combo items from the view's styles. For the Timeline view
        /// the names come from FormatHelper's list, the background picker is disabled, and the
        /// combined entry is added last by UpdateAllStyle without a combo item. Otherwise the All
        /// item comes first with a null placeholder, and GetName names each style.
        /// </summary>
        private void InitStylesList()
        {
            int n = 0;
            m_TextStyles = new Dictionary<string, TextStyle>();

            // The Timeline view is recognized by comparing the view name to the localized Timeline
            // caption.
            if (m_View.Name == Global.lang.ValueForKey("kView_Timeline"))
            {
                
                var enumListTypes = FormatHelper.CreateTextStyleTypesList(Global.lang);

                foreach (TextStyle ts in m_View.TextStyles)
                {
                    // The type list is indexed by position, so the view must not hold more styles
                    // than that list has entries.
                    var style = enumListTypes[n];
                    // Each entry is a new TextStyle built from the view's style. The view's list
                    // is written only in SaveStyles, so closing with Cancel does not store these
                    // edits.
                    m_TextStyles.Add(style, new TextStyle(ts));
                    cmbStyles.Items.Add(style);
                    ++n;
                }
                
                colorPickerBackground.Enabled = false;
                UpdateAllStyle();
                // Selecting index 0 runs cmbStyles_SelectedIndexChanged, which loads that entry
                // into the controls.
                cmbStyles.SelectedIndex = 0;
            }
            else
            {
                // Insert all style at begining
                cmbStyles.Items.Add(sAll);
                // The null placeholder reserves position 0, and UpdateAllStyle replaces it before
                // anything reads it.
                m_TextStyles.Add(sAll, null);
                foreach (TextStyle ts in m_View.TextStyles)
                {
                    // n++ passes the style's position, which GetName turns into a localized name
                    // through the screen type's enum.
                    string str = GetName(n++);
                    m_TextStyles.Add(str, new TextStyle(ts));
                    cmbStyles.Items.Add(str);
                }

                UpdateAllStyle();
                cmbStyles.SelectedIndex =0;
            }

           
        }

        /// <summary>
        /// Analyze current textStyles and define the All textStyle;
        /// </summary>
        private void UpdateAllStyle()
        {
            // A fresh object is stored under sAll before the loop. This removes the null
            // placeholder and lets the loop skip the combined entry by reference.
            TextStyle allStyle = new TextStyle();
            m_TextStyles[sAll] = allStyle;

            // null and -1 mean no style has been seen yet. A mismatch turns the name into "", the
            // size into .1 and a color into 0xff000000. For example, fonts Arial, Arial and Tahoma
            // give "", and sizes 10, 10 and 12 give .1.
            string fontName = null;
            float size = -1;
            int color = -1;
            int backColor = -1;
            bool bold = false;
            bool itallic = false;
            bool underlined = false;
            bool strike = false;
            int nStrike = 0;
            foreach (TextStyle textStyle in m_TextStyles.Values)
            {
                if (textStyle == allStyle) continue;
                if (fontName == null)
                    fontName = textStyle.FontName;
                else
                if (fontName != textStyle.FontName)
                    fontName = "";

                if (size == -1)
                    size = textStyle.FontSize;
                else
                if (size != textStyle.FontSize)
                    size = .1f;

                if (color == -1)
                    color = textStyle.color;
                else
                if (color != textStyle.color)
                    color = unchecked((int)0xff000000);

                if (backColor == -1)
                    backColor = textStyle.backColor;
                else
                if (backColor != textStyle.backColor)
                    backColor = unchecked((int)0xff000000);

                // Bold, italic and underline are true when any style has them; for example, one
                // bold style among three makes the combined entry bold.
                if (!bold)
                    bold = textStyle.Bold;
                if (!itallic)
                    itallic = textStyle.Italic;

                if (!underlined)
                    underlined = textStyle.Underline;

                // Strike, by contrast, comes from the first style only; nStrike just counts the
                // styles seen.
                if (nStrike == 0)
                    strike = textStyle.Strike;
                ++nStrike;
            }
            allStyle.FontName = fontName;
            allStyle.FontSize = size;
            allStyle.Bold = bold;
            allStyle.Italic = itallic;
            // Regular holds exactly when neither bold nor italic was found in any style.
            allStyle.Regular = !bold && !itallic;
            allStyle.color = color;
            allStyle.backColor = backColor;
            allStyle.colorRGB = true;
            allStyle.Underline = underlined;
            allStyle.Strike = strike;
        }

        /// <summary>
        /// Returns the entry at a combo position by listing the dictionary values in order.
        /// Position 0 first triggers a rebuild of the combined entry, so it reflects the latest
        /// individual styles.
        /// </summary>
        private TextStyle GetStyleByIndex(int index)
        {
            if (index == 0)
                UpdateAllStyle();
            var mKeys = new List<TextStyle>(m_TextStyles.Values);
            return mKeys[index];
        }

        /// <summary>
        /// Incoming textStyle is from a list of styles, or is one of the textstyles.
        /// Great care must be taken in copying values here.
        /// </summary>
        private void SetStyle(TextStyle dest)
        {
            if (dest == null)
                return;

            // First the full name.
            if (txtFonts.Text != "")
                dest.FontName = txtFonts.Text;

            // Then the styles.
            if (txtStyles.Text != "")
            {
                // The list index encodes the style: bit 0 means bold and bit 1 italic, matching
                // the order Regular, Bold, Italic, Bold Italic that SetFontStyles builds when a
                // family has both. For example, index 3 sets both flags. With no selection the
                // stored flags stay as they are.
                int selected = listStyles.SelectedIndex;
                if (selected != -1)
                {
                    dest.Bold = (selected & 1) == 1;
                    dest.Italic = (selected & 2) == 2;
                }
            }

            // Then the size.
            int size;
            // Only whole numbers parse here, so text such as "10.5", or empty text, leaves the
            // stored size unchanged.
            if (txtSizes.Text != "" && Int32.TryParse(txtSizes.Text, out size))
                dest.FontSize = size;
            // Then the other.
            dest.color = SetColor(colorPickerText.SelectedColor);
            // Unlike the fields above, both colors are always overwritten from the pickers, and
            // SetColorBk stores a white background as the reserved value.
            dest.backColor = SetColorBk(colorPickerBackground.SelectedColor);
            dest.Strike = chkStrike.Checked;
            dest.Underline = chkUnderline.Checked;
        }

        #region EventHandlers

        /// <summary>
        /// Switching entries loads the chosen style into the controls, and position 0 turns on All
        /// mode.
        /// </summary>
        private void cmbStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_HandlersEnabled)
                return;
            int index = cmbStyles.SelectedIndex;
            isAll = index == 0;
            m_TextStyle = GetStyleByIndex(index);
            SetDialogTextStyle();
        }

        /// <summary>
        /// Typing a name that matches a list entry, ignoring case, scrolls the list to it and
        /// rewrites the text in the entry's casing; the list selection itself is not changed. In
        /// single-style mode, GetTextStyleFromDialog then writes the typed name into the edited
        /// style.
        /// </summary>
        private void txtFonts_TextChanged(object sender, EventArgs e)
        {
            if (!m_HandlersEnabled)
                return;

            //search on list the item typed
            ListBox lstFonts = listFonts;
            TextBox txt = txtFonts;
            foreach (string item in lstFonts.Items)
            {
                if (item.ToUpperInvariant() == txtFonts.Text.ToUpperInvariant())
                {
                    lstFonts.TopIndex = listFonts.Items.IndexOf(item);
                    txt.Text = item;
                }
            }
            DrawSampleFromDialog();
        }

        /// <summary>
        /// Selecting a font copies its name into the text box and rebuilds the style list for that
        /// family. It keeps the previous style index when that index still exists, and in All mode
        /// it sets the name on every stored style.
        /// </summary>
        private void listFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_HandlersEnabled)
                return;

            ListBox lstFonts = listFonts;
            Control ctrl = (Control)txtFonts;

            int index = lstFonts.SelectedIndex;
            string font = (string)lstFonts.Items[index];
            // This control triggers more selection changes.
            // During this time frame, other controls are changes, but you don't know what trigerred the change.
            // For example, if you change to text1 from text, text has triggered this method and set (via textchanged), the font, size and set the drawing.
            // Text1 makes no such changes, so this method sets everything, including the sample, and reverts to textstyle.
            // To remedy, blind the textchanged method to this control:
            ctrl.TextChanged -= new System.EventHandler(this.txtFonts_TextChanged);
            ctrl.Text = font;
            ctrl.TextChanged += new System.EventHandler(this.txtFonts_TextChanged);
            int selected = listStyles.SelectedIndex;
            // SetFontStyles selects Regular, which runs listStyles_SelectedIndexChanged because
            // handlers are enabled. Restoring the saved index runs it again, so the same position
            // (not the same name) comes back, and in All mode its flags are set on every style.
            SetFontStyles((FontFamily)m_FontFamilies[lstFonts.SelectedIndex]);
            if (selected != -1 && selected < listStyles.Items.Count)
                listStyles.SelectedIndex = selected;
            if (isAll)
            {
                foreach (TextStyle ts in m_TextStyles.Values)
                {
                    ts.FontName = font;
                }
            }

            DrawSampleFromDialog();
        }

        /// <summary>
        /// Copying the size into txtSizes runs txtSizes_TextChanged, which applies the size (to
        /// every style in All mode) and redraws. The sample is then drawn once more here.
        /// </summary>
        private void listSizes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_HandlersEnabled)
                return;

            var listBox = (ListBox)sender;
            txtSizes.Text = (string)listBox.Items[listBox.SelectedIndex];
            DrawSampleFromDialog();
        }

        /// <summary>
        /// In All mode the flags are set on every style from the item text: "Bold Italic" gives
        /// Bold and Italic, and only "Regular" sets Regular. In single-style mode
        /// GetTextStyleFromDialog reads txtStyles instead.
        /// </summary>
        private void listStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_HandlersEnabled)
                return;

            var lstStyles = (ListBox)sender;
            var txt = txtStyles;
            txt.Text = (string)lstStyles.Items[lstStyles.SelectedIndex];
            if (isAll)
            {
                foreach (TextStyle ts in m_TextStyles.Values)
                {
                    ts.Bold = txt.Text.StartsWith("Bold");
                    ts.Italic = txt.Text.Contains("Italic");
                    ts.Regular = txt.Text == "Regular";
                }
            }
            DrawSampleFromDialog();
        }

        private void chkUnderline_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked from SetDialogTextStyle returns here at once.
            if (!m_HandlersEnabled)
                return;
            // In All mode the flag goes to every stored style; otherwise GetTextStyleFromDialog
            // copies it into the edited entry.
            if (isAll)
            {
                foreach (TextStyle ts in m_TextStyles.Values)
                {
                    ts.Underline = chkUnderline.Checked;
                }
            }

            DrawSampleFromDialog();
        }

        private void chkStrike_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_HandlersEnabled)
                return;
            if (isAll)
            {
                foreach (TextStyle ts in m_TextStyles.Values)
                {
                    ts.Strike = chkStrike.Checked;
                }
            }

            DrawSampleFromDialog();
        }

        /// <summary>
        /// Black until OK has been pressed once.
        /// </summary>
        public Color GetLastSelectedColor()
        {
            return pickedColor;
        }

        /// <summary>
        /// Commits any open grid edit, writes the control values into the edited entry, then stores
        /// all entries in the view. The Return key reaches this same method through
        /// ProcessDialogKey.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            Global.app.EndCurrentEditingGridCellIfNeed();
            SetStyle(m_TextStyle);
            SaveStyles();
            pickedColor = colorPickerText.SelectedColor;
        }

        /// <summary>
        /// Registers an undo action before changing the view, then writes the entries back by
        /// position. The combined entry goes to TextStyles.AllStyle, and the others replace
        /// m_View.TextStyles in order, which relies on the dictionary order built in
        /// InitStylesList.
        /// </summary>
        private void SaveStyles()
        {
            // Undo/redo
            m_View.mFile.undoManager.RegisterAction(ActionType.kModify, null, ClassType.None, (ushort)65535, default(Guid?));

            int n = 0;
            foreach (KeyValuePair<string, TextStyle> pair in this.m_TextStyles)
            {
                if (pair.Key == sAll)
                    TextStyles.AllStyle = pair.Value;
                else
                {
                    m_View.TextStyles[n++] = pair.Value;
                }
            }
        }

        #endregion EventHandlers

        /// <summary>
        /// Renders the sample text into a new bitmap sized to the picture box and shows it. Font
        /// attributes come from m_TextStyle, while both colors come straight from the pickers.
        /// </summary>
        private void DrawSample()
        {
            TextStyle ts = m_TextStyle;
            if (ts == null)
                return;

            var context = imgSample;
            int height = context.ClientSize.Height;
            int width = context.ClientSize.Width;
            Bitmap bmp = new Bitmap(width, height);

            RectangleF rect = new RectangleF(0, 0, width, height);

            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

            g.Clear(Color.White);
            SolidBrush sb = new SolidBrush(colorPickerBackground.SelectedColor);
            g.FillRectangle(sb, rect);
            float size = ts.FontSize;
            FontStyle fs = (ts.Bold ? FontStyle.Bold : 0) | (ts.Italic ? FontStyle.Italic : 0) | (ts.Underline ? FontStyle.Underline : 0) | (ts.Strike ? FontStyle.Strikeout : 0);
            string fName = ts.FontName;
            Font fon = new Font(fName, size, fs);
            SolidBrush br = new SolidBrush(colorPickerText.SelectedColor);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // The mixed markers from UpdateAllStyle (size .1 or an empty name) leave only the
            // background. For example, the All entry over styles in Arial and Tahoma draws no
            // text.
            if (size != .1f && fName != "")
                g.DrawString("AaBbYyZz", fon, br, rect, sf);

            g.Flush();
            context.Image = bmp;
        }

        /// <summary>
        /// Syncs the edited style from the controls before drawing, so every handler that calls
        /// this also updates m_TextStyle.
        /// </summary>
        private void DrawSampleFromDialog()
        {
            GetTextStyleFromDialog();
            DrawSample();
        }


        private void GetTextStyleFromDialog()
        {
            string fontName = txtFonts.Text;

            float size;
            try
            {
                // Non-numeric or empty size text falls back to 8 points.
                size = Convert.ToSingle(txtSizes.Text);
            }
            catch
            {
                size = 8;
            }

            int color = SetColor(colorPickerText.SelectedColor);
            int backColor = SetColorBk(colorPickerBackground.SelectedColor);
            FontStyle choice = GetFontStyleFromTextBox(txtStyles.Text, chkUnderline.Checked, chkStrike.Checked);

            bool boldChoice = (((int)FontStyle.Bold & (int)choice) > 0);
            bool itallicChoice = (((int)FontStyle.Italic & (int)choice) > 0);
            bool underlinedChoice = (((int)FontStyle.Underline & (int)choice) > 0);
            bool strikeChoice = (((int)FontStyle.Strikeout & (int)choice) > 0);
            // Single-style mode writes every control value into the edited entry. All mode writes
            // nothing here, because the handlers already pushed the change into each style; it
            // only refetches position 0, which rebuilds the combined entry.
            if (!isAll)
            {
                m_TextStyle.FontName = fontName;
                m_TextStyle.FontSize = size;
                m_TextStyle.color = color;
                m_TextStyle.backColor = backColor;
                m_TextStyle.Bold = boldChoice;
                m_TextStyle.Italic = itallicChoice;
                m_TextStyle.Underline = underlinedChoice;
                m_TextStyle.Strike = strikeChoice;
            }
            else
            {
                m_TextStyle = GetStyleByIndex(0);
            }
        }

        /// <summary>
        /// Rebuilds the style list for a family. Regular is always listed; Bold, Italic and Bold
        /// Italic appear only when the family supports them, and the underline and strike boxes are
        /// enabled the same way.
        /// </summary>
        private void SetFontStyles(FontFamily ff)
        {
            listStyles.Items.Clear();
            txtStyles.Text = "Regular";
            listStyles.Items.Add("Regular");
            listStyles.SelectedIndex = 0;

            bool isFontBoldAvail = ff.IsStyleAvailable(FontStyle.Bold);
            bool isFontItalicAvail = ff.IsStyleAvailable(FontStyle.Italic);
            bool isFontUnderlineAvail = ff.IsStyleAvailable(FontStyle.Underline);
            bool isFontStrikeoutAvail = ff.IsStyleAvailable(FontStyle.Strikeout);

            if (isFontBoldAvail)
                listStyles.Items.Add("Bold");

            if (isFontItalicAvail)
                listStyles.Items.Add("Italic");

            if (isFontBoldAvail & isFontItalicAvail)
                listStyles.Items.Add("Bold Italic");

            chkStrike.Enabled = isFontStrikeoutAvail;
            chkUnderline.Enabled = isFontUnderlineAvail;
        }

        /// <summary>
        /// Converts the style text to FontStyle flags and adds underline and strike. For example,
        /// "Bold Italic" with strike gives Bold | Italic | Strikeout, and any other text, including
        /// empty, maps to Regular.
        /// </summary>
        private FontStyle GetFontStyleFromTextBox(string style, bool underline, bool strike)
        {
            FontStyle sn = FontStyle.Regular;
            switch (txtStyles.Text)
            {
                case "Bold":
                    sn = FontStyle.Bold;
                    break;

                case "Italic":
                    sn = FontStyle.Italic;
                    break;

                case "Bold Italic":
                    sn = FontStyle.Bold | FontStyle.Italic;
                    break;

                default:
                    sn = FontStyle.Regular;
                    break;
            }

            if (underline)
                sn |= FontStyle.Underline;
            if (strike)
                sn |= FontStyle.Strikeout;
            return (sn);
        }

        /// <summary>
        /// Loads m_TextStyle into every control. Handlers are off for the whole run, so the changes
        /// made from code neither write back nor redraw, and they are turned on again at the end.
        /// </summary>
        public void SetDialogTextStyle()
        {
            m_HandlersEnabled = false;
            // A name not in the list, such as "" for mixed fonts in All mode, clears the font
            // field and selection and offers the first family's styles.
            int n = listFonts.Items.IndexOf(m_TextStyle.FontName);
            if (n != -1)
            {
                txtFonts.Text = listFonts.Items[n].ToString();
                listFonts.SelectedIndex = n;
                SetFontStyles((FontFamily)m_FontFamilies[listFonts.SelectedIndex]);
            }
            else
            {
                txtFonts.Text = "";
                listFonts.SelectedIndex = -1;
                SetFontStyles((FontFamily)m_FontFamilies[0]);
            }

            // The size.
            txtSizes.Text = m_TextStyle.FontSize != .1f ? m_TextStyle.FontSize.ToString() : "";
            // The list selects the whole-number part. For example, 10.5 shows "10.5" in the text
            // box and selects 10, while a size not in the list, or the .1 marker, clears the
            // selection.
            listSizes.SelectedIndex = listSizes.Items.IndexOf(((int)m_TextStyle.FontSize).ToString());

            // Colors.
            colorPickerText.SelectedColor = GetColor(m_TextStyle.color);
            // The reserved value shows as white for the background, while as a text color GetColor
            // decodes it to black.
            colorPickerBackground.SelectedColor = GetColorBk(m_TextStyle.backColor);

            // Font styles
            if (m_TextStyle.Bold && m_TextStyle.Italic)
            {
                // IndexOf returns -1 when the current family lacks the style, which leaves no
                // selection.
                listStyles.SelectedIndex = listStyles.Items.IndexOf("Bold Italic");
            }
            else if (m_TextStyle.Bold)
            {
                listStyles.SelectedIndex = listStyles.Items.IndexOf("Bold");
            }
            else if (m_TextStyle.Italic)
            {
                listStyles.SelectedIndex = listStyles.Items.IndexOf("Italic");
            }
            else if (isAll && !m_TextStyle.Regular)
            {
                // In All mode, a combination not marked Regular shows no style at all.
                listStyles.SelectedIndex = -1;
            }
            else
            {
                listStyles.SelectedIndex = listStyles.Items.IndexOf("Regular");
            }

            // txtStyles mirrors the list selection and is empty when nothing is selected.
            txtStyles.Text = listStyles.SelectedIndex != -1 ? listStyles.SelectedItem.ToString() : "";

            // Strike and underline.
            chkStrike.Checked = m_TextStyle.Strike;
            chkUnderline.Checked = m_TextStyle.Underline;
            // Uses DrawSample rather than DrawSampleFromDialog, so the loaded style is drawn
            // without reading the controls back into it.
            DrawSample();
            m_HandlersEnabled = true;
        }

        /// <summary>
        /// Names a style by its position through the enum of the view's screen type; for example,
        /// position 0 in a Gantt view becomes the first TextGanttChart name. EnumName then
        /// localizes that name.
        /// </summary>
        private string GetName(int index)
        {
            string name = "";

            switch (m_View.ScreenType)
            {
                case ScreenTypes.Gantt: name = ((TextGanttChart)index).ToString(); break;
                case ScreenTypes.TaskSheet: name = ((TextTaskSheet)index).ToString(); break;
                case ScreenTypes.ResourceSheet: name = ((TextResourceSheet)index).ToString(); break;
                case ScreenTypes.Timeline: name = "kView_Timeline"; break;

            }
            return EnumName(name, true);
        }

        /// <summary>
        /// With useLang the string is a lookup key: names starting with kView_ are used as they
        /// are, and others get the kTextStyles_ prefix. Without it, a space goes before each
        /// capital after the first character, so "TaskName" becomes "Task Name", and i skips past
        /// the inserted space.
        /// </summary>
        private string EnumName(string mEnum, bool useLang)
        {
            string str = mEnum;
            if (useLang)
            {
                str = Global.lang.ValueForKey(mEnum.StartsWith("kView_") ? mEnum : "kTextStyles_" + mEnum);
            }
            else
            {
                for (int i = 1; i < str.Length; ++i)
                    if (Char.IsUpper(str[i]))
                    {
                        str = str.Insert(i, " ");
                        ++i;
                    }
            }

            return str;
        }


        #region TextChanged-Events

        /// <summary>
        /// Truncates any parsed number to an integer and rewrites the text; for example, "12.7"
        /// becomes "12" and selects 12 in the list. Text that does not parse, or that truncates to
        /// 0 or less, is ignored.
        /// </summary>
        private void txtSizes_TextChanged(object sender, EventArgs e)
        {
            if (!m_HandlersEnabled)
                return;

            float size;
            if (float.TryParse(txtSizes.Text, out size))
            {
                var fsize = (int)size;
                if (fsize <= 0)
                    return;
                // Handlers stay off while the text and list are set from here, so the rewrite and
                // the list selection do not re-enter.
                m_HandlersEnabled = false;
                txtSizes.Text = fsize.ToString();
                m_HandlersEnabled = false;
                listSizes.SelectedIndex = listSizes.Items.IndexOf(fsize.ToString());

                if (isAll)
                {
                    foreach (TextStyle ts in m_TextStyles.Values)
                    {
                        ts.FontSize = fsize;
                    }
                }
                // Handlers are turned back on only on this path; the early return above comes
                // before they were turned off.
                DrawSampleFromDialog();
                m_HandlersEnabled = true;
            }
        }

        #endregion TextChanged-Events

        /// <summary>
        /// In All mode the packed color goes to every style; otherwise GetTextStyleFromDialog
        /// stores it in the edited entry.
        /// </summary>
        private void colorPickerText_SelectedColorChanged(object sender, EventArgs e)
        {
            if (!m_HandlersEnabled)
                return;

            if (isAll)
            {
                foreach (TextStyle ts in m_TextStyles.Values)
                {
                    ts.color = SetColor(colorPickerText.SelectedColor);
                }
            }

            DrawSampleFromDialog();
        }

        /// <summary>
        /// Works like the text color, except that SetColorBk stores white as the reserved value.
        /// </summary>
        private void colorPickerBackground_SelectedColorChanged(object sender, EventArgs e)
        {
            if (!m_HandlersEnabled)
                return;

            if (isAll)
            {
                foreach (TextStyle ts in m_TextStyles.Values)
                {
                    ts.backColor = SetColorBk(colorPickerBackground.SelectedColor);
                }
            }

            DrawSampleFromDialog();
        }

        /// <summary>
        /// The reserved value 0xff000000 is read as white; any other value is unpacked by GetColor.
        /// </summary>
        private Color GetColorBk(int i)
        {
            if (i == unchecked((int)0xff000000))
                return Color.White;
            else
                return GetColor(i);
        }

        /// <summary>
        /// White is stored as the reserved value, so a white background never uses SetColor's
        /// packed form.
        /// </summary>
        private int SetColorBk(Color c)
        {
            if (c == Color.White)
                return unchecked((int)0xff000000);
            else
                return SetColor(c);
        }

        /// <summary>
        /// Unpacks red from the low byte, green from the next and blue from the third, with full
        /// alpha; for example, 0x563412 gives R=0x12, G=0x34, B=0x56. The top byte is ignored,
        /// which is why 0xff000000 decodes to black.
        /// </summary>
        private Color GetColor(int c)
        {
            return Color.FromArgb(0xff, c & 0xff, (c & 0xff00) >> 8, (c & 0xff0000) >> 16);
        }

        /// <summary>
        /// Packs the inverse of GetColor as R + G*256 + B*65536 and drops alpha. Results never
        /// exceed 0xFFFFFF, so they cannot equal the -1 or 0xff000000 markers.
        /// </summary>
        private int SetColor(Color c)
        {
            return c.R + (c.G << 8) + (c.B << 16);
        }

        /// <summary>
        /// Fetches the help link from the link builder and opens it with Process.Start.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            var info = UPSClient_PCL.Funks.ExternalFunkLinkBuilder.GetLink(EXTERNAL_FUNKS_TYPE.kTextStyles_Help);
            System.Diagnostics.Process.Start(info);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier cancels and closes the dialog from any focused control.
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }

            if (Control.ModifierKeys == Keys.None && keyData == Keys.Return && this.ActiveControl != this.button_Cancel && this.ActiveControl != this.button_Help)
            {
                // Return commits from any focused control but Cancel and Help, the lists included,
                // through the same path as the OK button.
                this.DialogResult = DialogResult.OK;
                button_OK_Click(this, new EventArgs());
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
