using System.Drawing;
using System.Windows.Forms;
using TalvaDor;

namespace Velvario.GalraLix.Sources.Controls.PlaceHolderButtons
{
    /// <summary>
    /// The drop button a focused cell shows at its right side before it is edited; clicking it
    /// opens the cell's editor with its list.
    /// </summary>
    public class PlaceHolderDropButton : UserControl
    {
        public const int ButtonWidth = 16;

        public readonly HNoSelectableButton PlaceHolderButton = new HNoSelectableButton
        {
            Dock = DockStyle.Fill,
            FlatStyle = FlatStyle.Flat,
            BackColor = Color.FromArgb(237, 237, 237),
            TabStop = false,
        };

        public PlaceHolderDropButton(int height)
        {
            Size = new Size(ButtonWidth, height);
            PlaceHolderButton.FlatAppearance.BorderColor = HUtils.ButtonEnabledBorderPen.Color;
            Controls.Add(PlaceHolderButton);
        }
    }
}
