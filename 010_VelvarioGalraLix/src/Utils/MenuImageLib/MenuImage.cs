/*
 * Owner-draws context menu items. SetMenuImage stores an image index for each item, hooks the
 * item's measure and draw events and turns on OwnerDraw. The measure handler sizes each item as a
 * fixed image column plus padded text. The draw handler paints the background, then the image (or
 * the check glyph when there is no image), then the text to the right of the column. An item whose
 * text is "-" is measured and drawn as a separator line instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Utils.MenuImageLib
{
    /// <summary>
    /// Draws context menu items with an image from ImageList beside the text. Every item set here
    /// is drawn the same way, with or without an image, so the menu keeps one look.
    /// </summary>
    public class MenuImage
    {
        /// <summary>
        /// Width of the left column that images and check marks are centred in, and the least item
        /// height. For text measuring 60 by 15 pixels, the item is max(19, 24) = 24 high and 24 + 6
        /// + 60 + 6 = 96 wide.
        /// </summary>
        private const int ImageAreaWidth = 24;
        private const int TextPadding = 6;
        private const int SeparatorHeight = 8;

        private readonly Dictionary<MenuItem, string> m_ImageKeys = new Dictionary<MenuItem, string>();

        public ImageList ImageList { get; set; }

        /// <summary>
        /// Draws the item with the image at this index of ImageList ("0", "1", ...); null draws it
        /// without an image.
        /// </summary>
        public void SetMenuImage(MenuItem item, string imageIndex)
        {
            // Handlers are attached only on an item's first call, so calling again for the same
            // item just replaces its index without doubling the handlers.
            if (!m_ImageKeys.ContainsKey(item))
            {
                item.MeasureItem += MenuItem_MeasureItem;
                item.DrawItem += MenuItem_DrawItem;
            }
            m_ImageKeys[item] = imageIndex;
            item.OwnerDraw = true;
        }

        private static bool IsSeparator(MenuItem item)
        {
            return item.Text == "-";
        }

        private void MenuItem_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            var item = (MenuItem)sender;
            if (IsSeparator(item))
            {
                e.ItemHeight = SeparatorHeight;
                e.ItemWidth = 0;
                return;
            }

            // Ampersands are removed before measuring because TextRenderer draws them as mnemonic
            // underlines, not as characters.
            Size textSize = TextRenderer.MeasureText(item.Text.Replace("&", string.Empty), SystemInformation.MenuFont);
            e.ItemHeight = Math.Max(textSize.Height + 4, ImageAreaWidth);
            e.ItemWidth = ImageAreaWidth + TextPadding + textSize.Width + TextPadding;
        }

        private void MenuItem_DrawItem(object sender, DrawItemEventArgs e)
        {
            var item = (MenuItem)sender;
            Rectangle bounds = e.Bounds;
            // A disabled item never counts as selected, so it keeps the menu background.
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected && item.Enabled;

            e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, bounds);

            if (IsSeparator(item))
            {
                int y = bounds.Top + bounds.Height / 2;
                // The line starts after the image column, so it lines up with the item texts.
                e.Graphics.DrawLine(SystemPens.ControlDark, bounds.Left + ImageAreaWidth, y, bounds.Right, y);
                return;
            }

            Image image = GetImage(item);
            if (image != null)
            {
                // Centres the image in the column. A 16-pixel image in a 24-pixel-high item is
                // drawn 4 pixels in from the left and 4 from the top.
                e.Graphics.DrawImage(image, bounds.Left + (ImageAreaWidth - image.Width) / 2, bounds.Top + (bounds.Height - image.Height) / 2, image.Width, image.Height);
            }
            else if (item.Checked)
            {
                ControlPaint.DrawMenuGlyph(e.Graphics, bounds.Left + 4, bounds.Top + (bounds.Height - 16) / 2, 16, 16, MenuGlyph.Checkmark);
            }

            Color textColor = !item.Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : SystemColors.MenuText;
            var textBounds = new Rectangle(bounds.Left + ImageAreaWidth + TextPadding, bounds.Top, bounds.Width - ImageAreaWidth - TextPadding, bounds.Height);
            TextRenderer.DrawText(e.Graphics, item.Text, SystemInformation.MenuFont, textBounds, textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        private Image GetImage(MenuItem item)
        {
            if (ImageList == null || !m_ImageKeys.TryGetValue(item, out string key) || key == null)
                return null;

            // The key must be a decimal number. An index past the end of ImageList gives no image,
            // so the item is drawn with text only.
            int index = int.Parse(key);
            return index < ImageList.Images.Count ? ImageList.Images[index] : null;
        }
    }
}
