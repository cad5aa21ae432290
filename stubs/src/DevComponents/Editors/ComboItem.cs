// Stands in for DevComponents Editors' ComboItem: an entry of a ComboBoxEx, shown by its Text.
using System.ComponentModel;

namespace DevComponents.Editors
{
    public class ComboItem : Component
    {
        public string Text { get; set; } = "";

        public override string ToString()
        {
            return Text;
        }
    }
}
