using System;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls.ButtonTooltips
{
    /// <summary>
    /// The tooltip of the half-size ribbon buttons: the button's caption under it while the mouse
    /// rests on it. One tooltip serves every button, so at most one shows at a time.
    /// </summary>
    public static class ButtonTooltipHelper
    {
        private static ToolTip _toolTip;
        private static Control _hoveredButton;

        public static void ButtonHover(object sender, EventArgs e)
        {
            Control button = sender as Control;
            if (button == null)
            {
                return;
            }

            string text = button.Text.Trim();
            if (text.Length == 0)
            {
                return;
            }

            HideTooltip();
            if (_toolTip == null)
            {
                _toolTip = new ToolTip { InitialDelay = 500, ReshowDelay = 100 };
            }
            _hoveredButton = button;
            _toolTip.Show(text, button, 0, button.Height + 2, 5000);
        }

        public static void ButtonHoverEnded(object sender, EventArgs e)
        {
            if (sender == _hoveredButton)
            {
                HideTooltip();
            }
        }

        public static void HideTooltip()
        {
            if (_toolTip != null && _hoveredButton != null && !_hoveredButton.IsDisposed)
            {
                _toolTip.Hide(_hoveredButton);
            }
            _hoveredButton = null;
        }
    }
}
