using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Velvario.GalraLix
{
    /// <summary>
    /// Ribbon and backstage captions from the language file, and the sizes the ribbon buttons
    /// lay themselves out with.
    /// </summary>
    public partial class MainSolo : RibbonForm
    {
        #region Ribbon texts

        public RibbonControl RibbonControl => ribbonControl;

        public string GetRibbonText(string key)
        {
            return Lang.ValueForKey(key);
        }

        public string GetRibbonTabText(string key)
        {
            return Lang.ValueForKey(key);
        }

        /// <summary>
        /// A ribbon button's caption; a button with sub items (subItemsCount) takes the same
        /// caption, its drop-down arrow being drawn beside it.
        /// </summary>
        public string GetRibbonItemText(string key, int subItemsCount)
        {
            return Lang.ValueForKey(key);
        }

        /// <summary>
        /// A backstage button's caption with an access key: the first letter no other button of
        /// the same page took (mnemonics is cleared between pages).
        /// </summary>
        public string GetBackstageText(string key)
        {
            string text = Lang.ValueForKey(key);
            for (int i = 0; i < text.Length; i++)
            {
                if (char.IsLetterOrDigit(text[i]) && mnemonics.Add(char.ToUpperInvariant(text[i]).ToString()))
                {
                    return text.Substring(0, i) + "&" + text.Substring(i);
                }
            }
            return text;
        }

        /// <summary>
        /// The label beside a backstage button: its title over the line that explains it, in a
        /// smaller font (as the account page's labels).
        /// </summary>
        public string GetBackstageDetailsText(string titleKey, string lineKey)
        {
            return GetTitleAndDetailsText(titleKey, lineKey);
        }

        /// <summary>
        /// The label of an information item of the Info page (goals, status report).
        /// </summary>
        public string GetBackstageInfoText(string titleKey, string infoKey)
        {
            return GetTitleAndDetailsText(titleKey, infoKey);
        }

        /// <summary>
        /// The label of an import source: its title over its description.
        /// </summary>
        public string GetImportDetailsText(string titleKey, string descriptionKey)
        {
            return GetTitleAndDetailsText(titleKey, descriptionKey);
        }

        private string GetTitleAndDetailsText(string titleKey, string detailsKey)
        {
            return Lang.ValueForKey(titleKey) + "<br/><font size=\"-3\">" + Lang.ValueForKeyNewLine(detailsKey).Replace("\n", "<br/>") + "</font>";
        }

        /// <summary>
        /// A ribbon group's button caption in a box of the size given, aligned as asked.
        /// </summary>
        public string CreateButtonTitle(string key, int height, int width, string align, int subItemsCount)
        {
            string title = GetRibbonItemText(key, subItemsCount);
            return $"<span height=\"{height}\" width=\"{width}\" align=\"{align}\">{title}</span>";
        }

        /// <summary>
        /// The caption broken over lines where it is wider than the button (less the room its
        /// image takes).
        /// </summary>
        public static string SetButtonTitleText(Control button, string text)
        {
            Image image = (button as ButtonBase)?.Image;
            int width = button.Width - (image != null ? image.Width + 12 : 12);
            return SetButtonTitleWordsDistribution(text, Math.Max(width, 1), button.Font);
        }

        /// <summary>
        /// Puts as many words on each line as fit the width in that font.
        /// </summary>
        public static string SetButtonTitleWordsDistribution(string text, int maxWidth, Font font)
        {
            var result = new StringBuilder();
            string line = string.Empty;
            foreach (string word in text.Split(' '))
            {
                string candidate = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && TextRenderer.MeasureText(candidate, font).Width > maxWidth)
                {
                    result.Append(line).Append('\n');
                    line = word;
                }
                else
                {
                    line = candidate;
                }
            }
            return result.Append(line).ToString();
        }

        /// <summary>
        /// The title bar shows the open project's name beside the program's.
        /// </summary>
        private void SetRibbonControlText(string fileName)
        {
            Text = fileName + " - " + ApplicationName;
            ribbonControl.Text = Text;
        }

        #endregion

        #region Ribbon sizes

        public int RibbonPanelTaskHeight => ribbonPanelTask.Height;

        public int GetRibbonControlHeight()
        {
            return RibbonPanelTaskHeight;
        }

        /// <summary>
        /// The width of a full-size (large) ribbon button.
        /// </summary>
        public int GetFullSizeButtonWidth()
        {
            return 100;
        }

        public RibbonPanel GetRibbonPanel()
        {
            return ribbonControl.SelectedRibbonTabItem?.Panel ?? ribbonPanelTask;
        }

        /// <summary>
        /// The image drawn anew at the size given, smoothly.
        /// </summary>
        public static Image ResizeImage(Image image, Size size)
        {
            var resized = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(resized))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(image, new Rectangle(Point.Empty, size));
            }
            return resized;
        }

        #endregion

        #region Tell me

        public Velvario.GalraLix.src.Controls.TellMeTextBox GetTellMeTextBox()
        {
            return tellMeTextBox;
        }

        public Velvario.GalraLix.src.Controls.TellMeCustomCombobox GetTellMeComboBox()
        {
            return tellMeControlCombobox;
        }

        public ControlContainerItem GetTellMeUserControlContainer()
        {
            return tellMeUserControlContainer;
        }

        #endregion
    }
}
