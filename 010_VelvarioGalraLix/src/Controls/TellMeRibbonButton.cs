/*
 * Flat button that keeps a text box and a combo box, both obtained from Global.app, aligned with
 * itself. Setting CurrentState picks one of three widths and titles, then resizes the text box and
 * its container panel to match. Each paint repositions the button by display scaling, moves the
 * combo box and text box to its X, sizes itself from their height, and draws a white background,
 * icon, one-line title and grey border.
 */
using Velvario.GalraLix.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    public class TellMeRibbonButton : Button
    {
        int _height = 22;
        /// <summary>
        /// Set to LargeTitle in the constructor without running the setter, so the initial
        /// 248-pixel width comes from the constructor rather than the setter's 244.
        /// </summary>
        private TellMeButtonState _currentState;

        public TellMeRibbonButton()
        {
            Size = new System.Drawing.Size(248, _height);
            Image = MainSolo.ResizeImage(Resources.tellme, new System.Drawing.Size(15, 15)); //need to resize image(the convering is made due to bitmap chanies);
            FlatAppearance.BorderSize = 1;
            FlatAppearance.BorderColor = Color.LightGray;
            FlatStyle = FlatStyle.Flat;
            UseVisualStyleBackColor = false;
            TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
            BackColor = System.Drawing.SystemColors.ControlLightLight;
            Location = new System.Drawing.Point(3, 0);
            AutoSize = false;
            _currentState = TellMeButtonState.LargeTitle;

        }

        public TellMeButtonState CurrentState
        {
            get
            {
                return _currentState;
            }
            set
            {
                // Without a language table the assignment is ignored, and the previous state stays
                // in effect.
                if (Global.app.Lang == null) return;

                _currentState = value;
                int _margin = 3;
                int _width = 0;

              
                // ImageOnly gives width 18 and no text, SmallTitle gives 100, and any other state
                // uses the long title at 244.
                if (_currentState == TellMeButtonState.ImageOnly)
                {
                    Text = "";
                    _width = 18;
                }
                else if (_currentState == TellMeButtonState.SmallTitle)
                {
                    Text = Global.app.Lang.ValueForKey("TellMe_Control_Short");
                    _width = 100;
                }
                else
                {
                    Text = Global.app.Lang.ValueForKey("TellMe_Control_Long");
                    _width = 244; 
                }


                Size = new System.Drawing.Size(_width, _height);

                var textBox = Global.app.GetTellMeTextBox();
                textBox.Size = new System.Drawing.Size(_width, textBox.Size.Height);

                var panel = Global.app.GetTellMeUserControlContainer();
                // The container is 3 pixels wider than the button, for example 103 for SmallTitle.
                // Its maximum size is pinned to the same value so it cannot grow past it.
                int w = _width + _margin;
                System.Drawing.Size newSize = new System.Drawing.Size(w, panel.Control.Size.Height);
                panel.Control.ClientSize = newSize;
                panel.Control.Size = newSize;
                panel.Control.MaximumSize = newSize;

            }
        }

        /// <summary>
        /// Layout runs again on every paint, in this order: the Y position from
        /// TellMeControlHelper.CalculateYBasedOnScaling, then the combo box and text box positions,
        /// then this button's size, and only then the drawing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;

            const int margin = 2;//Gap around the control
            int buttonY = TellMeControlHelper.CalculateYBasedOnScaling(e.Graphics);
            this.Location = new Point(Location.X, buttonY);

            var comboBox = Global.app.GetTellMeComboBox();
            // Reads the static scaling level from the last GetkDisplayScaling call. At 100% the
            // combo box sits 2 pixels above the button; otherwise it moves up by twice the
            // button's Y, so Y 3 puts it 6 pixels higher.
            comboBox.Location = new Point(Location.X, Location.Y - (ScalingHelper.DisplayScalingValue == ScalingHelper.DisplayScaling.Scaling100 ? 2 : 2 * buttonY));
            var textBox = Global.app.GetTellMeTextBox();
            textBox.Location = new Point(Location.X, 0);
            // At 150% the height follows the combo box less 2 pixels; at every other level it
            // matches the text box.
            this.Size = new System.Drawing.Size(Width, ScalingHelper.DisplayScalingValue == ScalingHelper.DisplayScaling.Scaling150 ?
                comboBox.Size.Height - 2 : textBox.Size.Height);
            comboBox.ItemWidth = this.Width - margin; //2 added because of block width from left
            comboBox.DropDownWidth = comboBox.ItemWidth;

            // The icon is half the height plus 2. A 22-pixel button gives a 13-pixel icon, centred
            // at (22 - 13) / 2 = 4.
            int iconSize = Size.Height / 2 + margin;
            var font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);

            var rect = ClientRectangle;
            var centerHeightOfRect = (Height - iconSize) / 2;

            g.FillRectangle(Brushes.White, rect);
            g.DrawImage(Image, rect.X + margin, rect.Y + centerHeightOfRect, iconSize, iconSize);

            int textX = margin + iconSize;
            using (var format = new StringFormat())
            {
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;

                // For that size, the text starts at 2 + 13 + 2 = 17 and is kept on one line with
                // an ellipsis if it is too long.
                var left = rect.X + textX + margin;
                RectangleF rectangleF = new RectangleF(left, rect.Y, rect.Width - (textX + margin), rect.Height);

                g.DrawString(Text, font, Brushes.Black, rectangleF, format);
            }

            using (var pen = new Pen(Color.LightGray, 2f))
            {
                // The 2-pixel light grey frame is drawn last so the fill and the text do not cover
                // it.
                g.DrawRectangle(pen, 0, 0, rect.Width - 1, rect.Height - 1);
            }
        }
    }
}
