/*
 * Draws a fixed-size, flat, white action button with an optional left-side icon and a single line
 * of text. The constructor sets size, font and border, and hooks mouse enter and leave so that the
 * background switches between white and a light grey. OnPaint draws the whole surface itself from
 * BackColor, Image, Text and ForeColor, without calling the base painter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.Controls.ProjectTemplates
{
    public class BackstageActionSmallWideButton : Button
    {
        private const int DefaultWidth = 190;
        private const int DefaultHeight = 38;
        private const int IconSize = 18;
        private const int IconLeft = 12;
        private const int TextGap = 10;

        private static readonly Color BorderColorValue = Color.FromArgb(255, 185, 185, 185);
        private static readonly Color HoverBackColorValue = Color.FromArgb(245, 245, 245);

        public BackstageActionSmallWideButton()
        {
            AutoSize = false;
            Size = new Size(DefaultWidth, DefaultHeight);

            FlatStyle = FlatStyle.Flat;
            BackColor = Color.White;
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            UseVisualStyleBackColor = false;

            FlatAppearance.BorderSize = 1;
            FlatAppearance.BorderColor = BorderColorValue;
            FlatAppearance.MouseOverBackColor = HoverBackColorValue;
            FlatAppearance.MouseDownBackColor = HoverBackColorValue;

            // OnPaint fills the background from BackColor, so hover feedback comes from swapping
            // BackColor in these handlers and repainting.
            MouseEnter += BackstageActionButton_MouseEnter;
            MouseLeave += BackstageActionButton_MouseLeave;
        }

        private void BackstageActionButton_MouseEnter(object sender, EventArgs e)
        {
            BackColor = HoverBackColorValue;
            Invalidate();
        }

        private void BackstageActionButton_MouseLeave(object sender, EventArgs e)
        {
            BackColor = Color.White;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Clearing the surface first paints the background in the current hover or normal
            // color.
            pevent.Graphics.Clear(BackColor);

            if (Image != null)
            {
                // The image is drawn at its own size and centered vertically with integer
                // division, for example (38 - 16) / 2 = 11 for a 16-pixel image on a
                // default-height button.
                var iconY = (Height - Image.Height) / 2;
                pevent.Graphics.DrawImage(Image, IconLeft, iconY, Image.Width, Image.Height);
            }

            // Text starts at 40, after the icon column, whether or not an image is set; with the
            // default width of 190, the text area is 190 - 40 - 12 = 138 pixels wide.
            var textLeft = 12 + 18 + 10;
            var textRectangle = new Rectangle(textLeft, 0, Width - textLeft - 12, Height);

            TextRenderer.DrawText(
                pevent.Graphics,
                Text,
                Font,
                textRectangle,
                ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);

            // The border is drawn last so that it sits on top of the icon and text.
            ControlPaint.DrawBorder(
                pevent.Graphics,
                ClientRectangle,
                BorderColorValue,
                ButtonBorderStyle.Solid);
        }
    }
}
