using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls.FontController
{
    /// <summary>
    /// The Font group of a ribbon tab: the font family and size boxes over the Bold, Italic and
    /// Underline buttons.
    /// </summary>
    public class FontController : UserControl
    {
        private static readonly int[] FontSizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };

        private ComboBox comboBoxFontFamily;
        private ComboBox comboBoxFontSize;
        private FontControllerButton buttonBold;
        private FontControllerButton buttonItalic;
        private FontControllerButton buttonUnderline;

        public FontController()
        {
            InitializeComponent();
        }

        private static FontControllerButton CreateStyleButton(string text, FontStyle style, int x)
        {
            FontControllerButton button = new FontControllerButton
            {
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Microsoft Sans Serif", 8.25F, style),
                Location = new Point(x, 34),
                Size = new Size(26, 24),
                Text = text,
                UseVisualStyleBackColor = false,
                BackColor = SystemColors.ControlLightLight
            };
            button.FlatAppearance.BorderSize = 0;
            return button;
        }

        private void InitializeComponent()
        {
            this.comboBoxFontFamily = new ComboBox();
            this.comboBoxFontSize = new ComboBox();
            this.SuspendLayout();
            // 
            // comboBoxFontFamily
            // 
            this.comboBoxFontFamily.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFontFamily.Location = new Point(3, 5);
            this.comboBoxFontFamily.Size = new Size(130, 21);
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                foreach (FontFamily family in fonts.Families)
                {
                    this.comboBoxFontFamily.Items.Add(family.Name);
                }
            }
            // 
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.Location = new Point(137, 5);
            this.comboBoxFontSize.Size = new Size(48, 21);
            foreach (int size in FontSizes)
            {
                this.comboBoxFontSize.Items.Add(size);
            }

            this.buttonBold = CreateStyleButton("B", FontStyle.Bold, 3);
            this.buttonItalic = CreateStyleButton("I", FontStyle.Italic, 31);
            this.buttonUnderline = CreateStyleButton("U", FontStyle.Underline, 59);
            // 
            // FontController
            // 
            this.BackColor = SystemColors.ControlLightLight;
            this.Controls.AddRange(new Control[] { this.comboBoxFontFamily, this.comboBoxFontSize, this.buttonBold, this.buttonItalic, this.buttonUnderline });
            this.Name = "FontController";
            this.Size = new Size(190, 90);
            this.ResumeLayout(false);
        }
    }
}
