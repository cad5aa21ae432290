using System.Drawing;
using System.Windows.Forms;

namespace Velvario.GalraLix.src.Controls
{
    /// <summary>
    /// The drop-down list of the tell-me search. Its items are TellMeItemModel entries, drawn as
    /// icon and title, greyed when not enabled; other items are drawn as their text.
    /// </summary>
    public class TellMeCustomCombobox : ComboBox
    {
        private const int IconSize = 16;
        private int _itemWidth;

        public TellMeCustomCombobox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            FlatStyle = FlatStyle.Flat;
            Font = new Font("Microsoft Sans Serif", 8.25F);
            ItemHeight = 20;
        }

        /// <summary>
        /// The width an entry is drawn in; 0 draws it as wide as its bounds.
        /// </summary>
        public int ItemWidth
        {
            get { return _itemWidth; }
            set { _itemWidth = value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }

            Rectangle bounds = e.Bounds;
            if (_itemWidth > 0)
            {
                bounds.Width = _itemWidth;
            }

            object item = Items[e.Index];
            TellMeItemModel model = item as TellMeItemModel;
            string title = model != null ? model.Title : item.ToString();
            bool enabled = model == null || model.IsEnabled;
            int textLeft = bounds.X + 2;

            if (model != null && model.Image != null)
            {
                Rectangle imageRect = new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - IconSize) / 2, IconSize, IconSize);
                Image image = enabled ? model.Image : TellMeControlHelper.SetImageOpacity(model.Image, 0.50f);
                e.Graphics.DrawImage(image, imageRect);
                textLeft = imageRect.Right + 4;
            }

            Rectangle textRect = new Rectangle(textLeft, bounds.Y, bounds.Right - textLeft, bounds.Height);
            TextRenderer.DrawText(e.Graphics, title, e.Font, textRect, enabled ? e.ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }
    }
}
