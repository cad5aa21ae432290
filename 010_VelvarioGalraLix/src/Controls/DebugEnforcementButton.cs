/*
 * A flat two-state button that flips between a green "ON" and a red "OFF" look on each click, and
 * copies its state into Global.app each time the look is refreshed, when Global.app is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    class DebugEnforcementButton : Button
    {
        /// <summary>
        /// Starts false, so a new button shows "OFF".
        /// </summary>
        private bool _isOn { get; set; }
        public DebugEnforcementButton()
        {
            Size = new Size(30, 21);
            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            Font = new Font("Segoe UI", 8);
            UseVisualStyleBackColor = false;
            TextAlign = ContentAlignment.MiddleLeft;
            Location = new Point(0, -2);
            // Sets the starting colours and text, and also pushes false to Global.app if it
            // already exists.
            UpdateAppearance();
        }

        protected override void OnClick(EventArgs e)
        {
            // The base call runs first, so Click handlers still see the state from before the
            // toggle.
            base.OnClick(e);
            ToggleState();
        }

        private void ToggleState()
        {
            _isOn = !_isOn;
            UpdateAppearance();
        }

        private void UpdateAppearance()
        {
            if(_isOn)
            {
                this.BackColor = Color.Green;
                this.ForeColor = Color.White;
                this.Text = "ON";
                // When Global.app is null the state is not stored, so a button built before it
                // exists leaves the shared flag unset until the next click.
                if (Global.app != null)
                {
                    Global.app.IsDebugEnforcementButtonOn = _isOn;
                }
            }
            else
            {
                this.BackColor = Color.Red;
                this.ForeColor = Color.White;
                this.Text = "OFF";
                if (Global.app != null)
                {
                    Global.app.IsDebugEnforcementButtonOn = _isOn;
                }
            }
        }
    }
}
