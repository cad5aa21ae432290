namespace Velvario.GalraLix.Sources.Controls.ComboBox
{
    /// <summary>
    /// A cell's list editor whose list the cell's drop button opens.
    /// </summary>
    public class PlaceHolderComboBox : TalvaDor.HComboBox
    {
        public void ShowDropDown()
        {
            DroppedDown = true;
        }
    }
}
