/*
 * Declares a callback that receives a ListBoxItemsWithEvents as its only argument.
 */
namespace Velvario.GalraLix.Sources.Controls.ComboBox
{
    public delegate void CheckStateChanged(ListBoxItemsWithEvents sender);
}
