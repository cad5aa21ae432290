/*
 * Radio button that paints itself instead of using the standard look, with pens, brushes and
 * colours taken from HUtils. With Appearance.Button and an image, it draws a flat button whose
 * background and border show three states: enabled and hovered or checked, enabled, and disabled.
 * Otherwise it draws a 12-pixel circle, an inner dot when checked, and the text to its right. The
 * mouse enter and leave handlers keep a hover flag and repaint, so each paint reflects the current
 * hover state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TalvaDor
{
    public class HRadioButton : RadioButton
    {
        #region Variables
        /// <summary>
        /// Set by OnMouseEnter, cleared by OnMouseLeave, and read only while painting.
        /// </summary>
        bool _isHovered;
        /// <summary>
        /// Outer circle size in pixels; the dot and the text position are derived from it.
        /// </summary>
        int _circleDiameter = 12;

        #endregion

        #region Constructor
        public HRadioButton()
        {
            // Shared control font from HUtils replaces the inherited font.
            this.Font = HUtils.HControlsFont;
        }
        #endregion

        #region Override Method
        protected override void OnPaint(PaintEventArgs e)
        {
            var graphics = e.Graphics;
            if(this.Appearance == Appearance.Button && this.Image!=null)
            {
                if (this.Enabled)
                {
                    // A checked button keeps the hover look after the mouse leaves, so checked and
                    // hovered share one appearance.
                    if (_isHovered || this.Checked)
                    {
                        graphics.FillRectangle(HUtils.ButtonHoverBackroundBrush, this.ClientRectangle);
                        graphics.DrawImage(this.Image, HUtils.GetImagePositionForButton(this.ClientRectangle, this.Image.Size));
                        // Width and height are reduced by HUtils.BorderWidth because DrawRectangle
                        // draws one pixel beyond the given size. This keeps the right and bottom
                        // edges inside ClientRectangle.
                        graphics.DrawRectangle(HUtils.ButtonHoverBorderPen,
                            this.ClientRectangle.X, this.ClientRectangle.Y,
                            this.ClientRectangle.Width - HUtils.BorderWidth, this.ClientRectangle.Height - HUtils.BorderWidth);
                    }
                    else
                    {
                        graphics.FillRectangle(HUtils.ButtonEnabledBackgroundBrush, 0, 0, this.Width, this.Height);
                        graphics.DrawImage(this.Image, HUtils.GetImagePositionForButton(this.ClientRectangle, this.Image.Size));
                        graphics.DrawRectangle(HUtils.ButtonEnabledBorderPen,
                            this.ClientRectangle.X, this.ClientRectangle.Y,
                            this.ClientRectangle.Width - HUtils.BorderWidth, this.ClientRectangle.Height - HUtils.BorderWidth);

                    }
                }
                else
                {
                    graphics.FillRectangle(HUtils.ButtonDisabledBackgroundBrush, 0, 0, this.Width, this.Height);
                    graphics.DrawImage(this.Image, HUtils.GetImagePositionForButton(this.ClientRectangle, this.Image.Size));
                    // This second fill is painted after the image, so the disabled brush lies over
                    // the image as well as the background.
                    graphics.FillRectangle(HUtils.ButtonDisabledBackgroundBrushForImage, 0, 0, this.Width, this.Height);
                    graphics.DrawRectangle(HUtils.ButtonDisabledBorderPen,
                            this.ClientRectangle.X, this.ClientRectangle.Y,
                            this.ClientRectangle.Width - HUtils.BorderWidth, this.ClientRectangle.Height - HUtils.BorderWidth);
                }
            }
            else
            { 
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.Clear(this.BackColor);
            // With the 12-pixel diameter, the dot is a 6-pixel circle at (3,3), centred in the
            // outer circle.
            var ellipseRect = new Rectangle(3, 3, _circleDiameter - 6, _circleDiameter - 6);
            var diameter = new Rectangle(0, 0, _circleDiameter, _circleDiameter);

            // Height is measured with wrapping at the control width, so wrapped text counts its
            // full height.
            var textScreenSize = (int)graphics.MeasureString(this.Text, this.Font, this.ClientRectangle.Width).Height;
            // Text starts 3 pixels right of the circle (x = 15) and is centred on it vertically: a
            // 16-pixel-high line gives y = (12 - 16) / 2 = -2.
            var p = new Point(diameter.Right + 3, (diameter.Height - textScreenSize) / 2);

            if (this.Enabled)
            {
                if (_isHovered)
                {
                    graphics.DrawEllipse(HUtils.RadioButtonHoverPen, diameter);
                    if (Checked)
                        graphics.FillEllipse(HUtils.RadioButtonHoverBrush, ellipseRect);
                    
                }
                else
                {
                    graphics.DrawEllipse(HUtils.RadioButtonEnabledPen, diameter);
                    if (Checked)
                        graphics.FillEllipse(HUtils.RadioButtonEnabledBrush, ellipseRect);
                }
                    // Enabled text uses the same colour whether or not the mouse is over the
                    // control.
                    TextRenderer.DrawText(graphics, this.Text, this.Font, p, HUtils.RadioButtonEnabledColor);
            }
            else
            {
                    // Disabled state has no hover variant; the dot is filled after the text is
                    // drawn.
                    graphics.DrawEllipse(HUtils.RadioButtonDisabledPen, diameter);
                    TextRenderer.DrawText(graphics, this.Text, this.Font, p, HUtils.RadioButtonDisabledTextColor);
                
                if (Checked)
                    graphics.FillEllipse(HUtils.RadioButtonDisabledBrush, ellipseRect);
            }
          
            }
        }
        #endregion
        #region Events
        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            _isHovered = false;
            // Invalidate triggers OnPaint with the new hover state.
            this.Invalidate();
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            _isHovered = true;
            this.Invalidate();
        }

        #endregion
    }
}
