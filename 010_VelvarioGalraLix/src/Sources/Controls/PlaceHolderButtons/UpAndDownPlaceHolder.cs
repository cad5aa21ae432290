using System.Drawing;
using System.Windows.Forms;
using TalvaDor;

namespace Velvario.GalraLix.Sources.Controls.PlaceHolderButtons
{
    /// <summary>
    /// The up and down buttons a focused number or duration cell shows at its right side before
    /// it is edited; pressing one opens the cell's editor and steps its value.
    /// </summary>
    public class UpAndDownPlaceHolder : UserControl
    {
        public const int ButtonWidth = 16;

        public readonly HButton PlaceHolderButtonUp = CreateButton("▲");

        public readonly HButton PlaceHolderButtonDown = CreateButton("▼");

        public UpAndDownPlaceHolder(int height)
        {
            Size = new Size(ButtonWidth, height);
            Controls.Add(PlaceHolderButtonUp);
            Controls.Add(PlaceHolderButtonDown);
            LayOutButtons();
        }

        private static HButton CreateButton(string arrow)
        {
            var button = new HButton
            {
                Text = arrow,
                Font = new Font("Microsoft Sans Serif", 5.5F, FontStyle.Regular, GraphicsUnit.Point),
                TextAlign = ContentAlignment.MiddleCenter,
                TabStop = false,
            };
            return button;
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            LayOutButtons();
        }

        /// <summary>
        /// The up button takes the upper half, the down button the rest.
        /// </summary>
        private void LayOutButtons()
        {
            int half = Height / 2;
            PlaceHolderButtonUp.Bounds = new Rectangle(0, 0, Width, half);
            PlaceHolderButtonDown.Bounds = new Rectangle(0, half, Width, Height - half);
        }
    }
}
