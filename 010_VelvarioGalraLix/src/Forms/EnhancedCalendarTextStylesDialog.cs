/*
 * Edits four entry styles on private copies built in the constructor, in the order Normal,
 * CriticalPath, Milestone, Completed. That is also the order of the list box items. Choosing an
 * item fills the font, size and style boxes from its copy while m_Loading is set. Any later change
 * in those boxes writes all of them back into the selected copy and redraws the sample. The colour
 * buttons do the same for the HTML colours through a colour dialog. The caller's list is never
 * changed; after OK it reads TextStyles.
 */
using TalvaDor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using ValdeTra.Mpp;
using Velvario.EnhancedCalendar.SharedModels.Enums;
using Velvario.EnhancedCalendar.SharedModels.Models;

namespace Velvario.GalraLix.src.Forms
{
    /// <summary>
    /// The text styles of the calendar view's entries: one per kind (normal, critical, milestone,
    /// completed), each with its font, size, font style and colours. The edits go to copies;
    /// TextStyles holds them for the caller after OK.
    /// </summary>
    public class EnhancedCalendarTextStylesDialog : Form
    {
        /// <summary>
        /// Sizes are strings because FontSize is stored as a string. A stored size missing from
        /// this list, such as "13", leaves the size box empty, and the style keeps "13" until
        /// another size is picked.
        /// </summary>
        private static readonly string[] Sizes = { "8", "9", "10", "11", "12", "14", "16", "18", "20", "24" };
        private const string DefaultFontName = "Segoe UI";
        /// <summary>
        /// Used both for a kind with no saved style and by ShowSample when the stored size cannot
        /// be parsed.
        /// </summary>
        private const string DefaultFontSize = "12";

        private System.ComponentModel.IContainer components = null;
        private HLabel itemsLabel;
        private HListBox itemsListBox;
        private HLabel fontLabel;
        private HComboBox fontComboBox;
        private HLabel sizeLabel;
        private HComboBox sizeComboBox;
        private HLabel fontStyleLabel;
        private HCheckBox boldCheckBox;
        private HCheckBox italicCheckBox;
        private HCheckBox underlineCheckBox;
        private HCheckBox strikeCheckBox;
        private HButton textColorButton;
        private HButton backgroundColorButton;
        private HLabel sampleLabel;
        private HButton okButton;
        private HButton cancelButton;
        /// <summary>
        /// Indexed by list box position, so its order must stay that of the item names added in
        /// SetLanguage.
        /// </summary>
        private readonly List<EnhancedCalendarTaskTextStyle> m_Styles;
        /// <summary>
        /// True while the boxes are being filled, so that style_Changed ignores the events this
        /// raises.
        /// </summary>
        private bool m_Loading;

        /// <summary>
        /// Returns the list the dialog edits in place, so after Cancel it still holds any edits
        /// made before cancelling.
        /// </summary>
        public List<EnhancedCalendarTaskTextStyle> TextStyles => m_Styles;

        /// <summary>
        /// A null list gives four default styles. When several styles share a type, the first one
        /// wins, and types other than the four are dropped.
        /// </summary>
        public EnhancedCalendarTextStylesDialog(ViewData view, List<EnhancedCalendarTaskTextStyle> styles)
        {
            // One copy per kind; a kind with no style yet starts from the default look.
            m_Styles = new[] { EnhancedCalendarTextStyleTypeEnum.Normal, EnhancedCalendarTextStyleTypeEnum.CriticalPath, EnhancedCalendarTextStyleTypeEnum.Milestone, EnhancedCalendarTextStyleTypeEnum.Completed }
                .Select(type => Copy(styles?.FirstOrDefault(s => s.Type == type), type))
                .ToList();

            InitializeComponent();
            SetLanguage(view);

            // The font list holds the installed families, so a stored font that is not installed
            // finds no entry and the box shows no selection.
            fontComboBox.Items.AddRange(new InstalledFontCollection().Families.Select(f => f.Name).ToArray());
            sizeComboBox.Items.AddRange(Sizes);
            // Set last, after the fonts, sizes and item names are all filled, because it raises
            // SelectedIndexChanged, which looks up the style's font and size in those lists and
            // draws the first sample.
            itemsListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Every field falls back to a default, so a null style gives black text on white in Segoe
        /// UI at 12, with no font style except strikethrough for the Completed kind. FieldsList is
        /// copied into a new list, so edits never reach the caller's style.
        /// </summary>
        private static EnhancedCalendarTaskTextStyle Copy(EnhancedCalendarTaskTextStyle style, EnhancedCalendarTextStyleTypeEnum type)
        {
            return new EnhancedCalendarTaskTextStyle
            {
                Type = type,
                HtmlTextColor = style?.HtmlTextColor ?? ColorTranslator.ToHtml(Color.Black),
                HtmlBackgroundColor = style?.HtmlBackgroundColor ?? ColorTranslator.ToHtml(Color.White),
                Bold = style?.Bold ?? false,
                Italic = style?.Italic ?? false,
                Underline = style?.Underline ?? false,
                Strike = style?.Strike ?? type == EnhancedCalendarTextStyleTypeEnum.Completed,
                FontName = style?.FontName ?? DefaultFontName,
                FontSize = style?.FontSize ?? DefaultFontSize,
                FieldsList = new List<int>(style?.FieldsList ?? new List<int>()),
            };
        }

        private void SetLanguage(ViewData view)
        {
            Lang lang = Global.app.Lang;
            // The title gets " - " and the view name only when both the view and its name are
            // present.
            Text = lang.ValueForKey("kTextStyles") + (string.IsNullOrEmpty(view?.Name) ? string.Empty : " - " + view.Name);
            itemsLabel.Text = lang.ValueForKey("kTextStyles_Items");
            itemsListBox.Items.AddRange(new object[]
            {
                lang.ValueForKey("kEnhancedCalendarTextStyles_Normal"),
                lang.ValueForKey("kEnhancedCalendarTextStyles_CriticalPath"),
                lang.ValueForKey("kEnhancedCalendarTextStyles_Milestone"),
                lang.ValueForKey("kEnhancedCalendarTextStyles_Completed"),
            });
            fontLabel.Text = lang.ValueForKey("kFont") + ":";
            sizeLabel.Text = lang.ValueForKey("kFRMProperties_General_Size");
            fontStyleLabel.Text = lang.ValueForKey("kTextStyles_FontStyle");
            boldCheckBox.Text = lang.ValueForKey("kTextStyles_Bold");
            italicCheckBox.Text = lang.ValueForKey("kTextStyles_Italic");
            underlineCheckBox.Text = lang.ValueForKey("kTextStyles_Underline");
            strikeCheckBox.Text = lang.ValueForKey("kTextStyles_Strike");
            textColorButton.Text = lang.ValueForKey("kCustomFieldText");
            backgroundColorButton.Text = lang.ValueForKey("kTextStyles_Background");
            sampleLabel.Text = lang.ValueForKey("kBars_Sample");
            okButton.Text = lang.ValueForKey("kOK");
            cancelButton.Text = lang.ValueForKey("kCancel");
        }

        /// <summary>
        /// Math.Max turns the -1 of an empty selection into 0, so the Normal copy is used in that
        /// case.
        /// </summary>
        private EnhancedCalendarTaskTextStyle CurrentStyle => m_Styles[Math.Max(0, itemsListBox.SelectedIndex)];

        private void itemsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnhancedCalendarTaskTextStyle style = CurrentStyle;
            // The boxes are filled from the style without writing back into it.
            m_Loading = true;
            // FindStringExact returns -1 when the name is not in the list, which clears the
            // selection instead of throwing.
            fontComboBox.SelectedIndex = fontComboBox.FindStringExact(style.FontName);
            sizeComboBox.SelectedIndex = sizeComboBox.FindStringExact(style.FontSize);
            boldCheckBox.Checked = style.Bold;
            italicCheckBox.Checked = style.Italic;
            underlineCheckBox.Checked = style.Underline;
            strikeCheckBox.Checked = style.Strike;
            // Cleared before ShowSample so that the user's next change is written back again.
            m_Loading = false;
            ShowSample();
        }

        /// <summary>
        /// Shared by both combo boxes and all four check boxes. Each event writes the whole set of
        /// boxes back, so the handler never needs to know which control changed.
        /// </summary>
        private void style_Changed(object sender, EventArgs e)
        {
            if (m_Loading)
            {
                return;
            }
            EnhancedCalendarTaskTextStyle style = CurrentStyle;
            // A font or size the lists do not hold stays as it was until one is picked.
            if (fontComboBox.SelectedIndex >= 0)
            {
                style.FontName = fontComboBox.Text;
            }
            if (sizeComboBox.SelectedIndex >= 0)
            {
                style.FontSize = sizeComboBox.Text;
            }
            style.Bold = boldCheckBox.Checked;
            style.Italic = italicCheckBox.Checked;
            style.Underline = underlineCheckBox.Checked;
            style.Strike = strikeCheckBox.Checked;
            ShowSample();
        }

        private void textColorButton_Click(object sender, EventArgs e)
        {
            // PickColor returns null on cancel; the colour then stays as it was and the sample is
            // not redrawn.
            string color = PickColor(CurrentStyle.HtmlTextColor);
            if (color != null)
            {
                CurrentStyle.HtmlTextColor = color;
                ShowSample();
            }
        }

        private void backgroundColorButton_Click(object sender, EventArgs e)
        {
            string color = PickColor(CurrentStyle.HtmlBackgroundColor);
            if (color != null)
            {
                CurrentStyle.HtmlBackgroundColor = color;
                ShowSample();
            }
        }

        /// <summary>
        /// The colour chosen as an HTML colour, or null when the colour dialog is cancelled.
        /// </summary>
        private string PickColor(string htmlColor)
        {
            // The dialog opens on the stored colour, and the choice is written back as an HTML
            // colour string through ColorTranslator.
            using (var colorDialog = new ColorDialog { Color = ColorTranslator.FromHtml(htmlColor) })
            {
                return colorDialog.ShowDialog(this) == DialogResult.OK ? ColorTranslator.ToHtml(colorDialog.Color) : null;
            }
        }

        private void ShowSample()
        {
            EnhancedCalendarTaskTextStyle style = CurrentStyle;
            // Regular is zero, so each unset option adds nothing; with Bold and Strike set, the
            // result is Bold | Strikeout.
            FontStyle fontStyle = (style.Bold ? FontStyle.Bold : FontStyle.Regular)
                | (style.Italic ? FontStyle.Italic : FontStyle.Regular)
                | (style.Underline ? FontStyle.Underline : FontStyle.Regular)
                | (style.Strike ? FontStyle.Strikeout : FontStyle.Regular);
            // A size that does not parse, or is not above zero, falls back to 12: "14" gives 14,
            // but "0" gives 12.
            float size = float.TryParse(style.FontSize, out float parsed) && parsed > 0 ? parsed : float.Parse(DefaultFontSize);
            // The previous font is disposed only after the new one is assigned, so the label never
            // holds a disposed font and old fonts do not build up while the user edits.
            Font oldFont = sampleLabel.Font;
            sampleLabel.Font = new Font(string.IsNullOrEmpty(style.FontName) ? DefaultFontName : style.FontName, size, fontStyle);
            oldFont.Dispose();
            // The colours are read back from their HTML strings on every redraw, so the sample
            // always matches the selected copy.
            sampleLabel.ForeColor = ColorTranslator.FromHtml(style.HtmlTextColor);
            sampleLabel.BackColor = ColorTranslator.FromHtml(style.HtmlBackgroundColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            itemsLabel = new HLabel();
            itemsListBox = new HListBox();
            fontLabel = new HLabel();
            fontComboBox = new HComboBox();
            sizeLabel = new HLabel();
            sizeComboBox = new HComboBox();
            fontStyleLabel = new HLabel();
            boldCheckBox = new HCheckBox();
            italicCheckBox = new HCheckBox();
            underlineCheckBox = new HCheckBox();
            strikeCheckBox = new HCheckBox();
            textColorButton = new HButton();
            backgroundColorButton = new HButton();
            sampleLabel = new HLabel();
            okButton = new HButton();
            cancelButton = new HButton();
            SuspendLayout();
            // 
            // itemsLabel
            // 
            itemsLabel.Location = new Point(12, 12);
            itemsLabel.Name = "itemsLabel";
            itemsLabel.Size = new Size(150, 18);
            itemsLabel.Text = "Item to change:";
            // 
            // itemsListBox
            // 
            itemsListBox.Location = new Point(12, 33);
            itemsListBox.Name = "itemsListBox";
            itemsListBox.Size = new Size(150, 160);
            itemsListBox.TabIndex = 0;
            itemsListBox.SelectedIndexChanged += new EventHandler(itemsListBox_SelectedIndexChanged);
            // 
            // fontLabel
            // 
            fontLabel.Location = new Point(180, 12);
            fontLabel.Name = "fontLabel";
            fontLabel.Size = new Size(180, 18);
            fontLabel.Text = "Font:";
            // 
            // fontComboBox
            // 
            fontComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            fontComboBox.Location = new Point(180, 33);
            fontComboBox.Name = "fontComboBox";
            fontComboBox.Size = new Size(180, 21);
            fontComboBox.TabIndex = 1;
            fontComboBox.SelectedIndexChanged += new EventHandler(style_Changed);
            // 
            // sizeLabel
            // 
            sizeLabel.Location = new Point(372, 12);
            sizeLabel.Name = "sizeLabel";
            sizeLabel.Size = new Size(70, 18);
            sizeLabel.Text = "Size:";
            // 
            // sizeComboBox
            // 
            sizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            sizeComboBox.Location = new Point(372, 33);
            sizeComboBox.Name = "sizeComboBox";
            sizeComboBox.Size = new Size(70, 21);
            sizeComboBox.TabIndex = 2;
            sizeComboBox.SelectedIndexChanged += new EventHandler(style_Changed);
            // 
            // fontStyleLabel
            // 
            fontStyleLabel.Location = new Point(180, 66);
            fontStyleLabel.Name = "fontStyleLabel";
            fontStyleLabel.Size = new Size(180, 18);
            fontStyleLabel.Text = "Font style:";
            // 
            // boldCheckBox
            // 
            boldCheckBox.Location = new Point(180, 87);
            boldCheckBox.Name = "boldCheckBox";
            boldCheckBox.Size = new Size(120, 20);
            boldCheckBox.TabIndex = 3;
            boldCheckBox.Text = "Bold";
            boldCheckBox.CheckedChanged += new EventHandler(style_Changed);
            // 
            // italicCheckBox
            // 
            italicCheckBox.Location = new Point(310, 87);
            italicCheckBox.Name = "italicCheckBox";
            italicCheckBox.Size = new Size(120, 20);
            italicCheckBox.TabIndex = 4;
            italicCheckBox.Text = "Italic";
            italicCheckBox.CheckedChanged += new EventHandler(style_Changed);
            // 
            // underlineCheckBox
            // 
            underlineCheckBox.Location = new Point(180, 110);
            underlineCheckBox.Name = "underlineCheckBox";
            underlineCheckBox.Size = new Size(120, 20);
            underlineCheckBox.TabIndex = 5;
            underlineCheckBox.Text = "Underline";
            underlineCheckBox.CheckedChanged += new EventHandler(style_Changed);
            // 
            // strikeCheckBox
            // 
            strikeCheckBox.Location = new Point(310, 110);
            strikeCheckBox.Name = "strikeCheckBox";
            strikeCheckBox.Size = new Size(120, 20);
            strikeCheckBox.TabIndex = 6;
            strikeCheckBox.Text = "Strikethrough";
            strikeCheckBox.CheckedChanged += new EventHandler(style_Changed);
            // 
            // textColorButton
            // 
            textColorButton.Location = new Point(180, 140);
            textColorButton.Name = "textColorButton";
            textColorButton.Size = new Size(125, 23);
            textColorButton.TabIndex = 7;
            textColorButton.Text = "Text color";
            textColorButton.UseVisualStyleBackColor = true;
            textColorButton.Click += new EventHandler(textColorButton_Click);
            // 
            // backgroundColorButton
            // 
            backgroundColorButton.Location = new Point(317, 140);
            backgroundColorButton.Name = "backgroundColorButton";
            backgroundColorButton.Size = new Size(125, 23);
            backgroundColorButton.TabIndex = 8;
            backgroundColorButton.Text = "Background";
            backgroundColorButton.UseVisualStyleBackColor = true;
            backgroundColorButton.Click += new EventHandler(backgroundColorButton_Click);
            // 
            // sampleLabel
            // 
            sampleLabel.BorderStyle = BorderStyle.FixedSingle;
            sampleLabel.Font = new Font(DefaultFontName, 12F);
            sampleLabel.Location = new Point(12, 205);
            sampleLabel.Name = "sampleLabel";
            sampleLabel.Size = new Size(430, 50);
            sampleLabel.Text = "Sample";
            sampleLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(286, 267);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 9;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(367, 267);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 10;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // EnhancedCalendarTextStylesDialog
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cancelButton;
            ClientSize = new Size(454, 302);
            Controls.Add(itemsLabel);
            Controls.Add(itemsListBox);
            Controls.Add(fontLabel);
            Controls.Add(fontComboBox);
            Controls.Add(sizeLabel);
            Controls.Add(sizeComboBox);
            Controls.Add(fontStyleLabel);
            Controls.Add(boldCheckBox);
            Controls.Add(italicCheckBox);
            Controls.Add(underlineCheckBox);
            Controls.Add(strikeCheckBox);
            Controls.Add(textColorButton);
            Controls.Add(backgroundColorButton);
            Controls.Add(sampleLabel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Font = new Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EnhancedCalendarTextStylesDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Text Styles";
            ResumeLayout(false);
        }
    }
}
