/*
 * Colours a ListBoxItem as highlighted (white on DodgerBlue) or normal (black on white); the
 * handlers take event-style arguments so they can be attached to item mouse events, and a null
 * sender is ignored.
 */
using System;
using System.Drawing;
using DevComponents.DotNetBar;

namespace Velvario.GalraLix.Sources.Controls.ComboBox
{
    internal static class UtilsComboBox
    {
        public static void listBoxItem_MouseLeave(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ColorsForMouseLeave(sender as ListBoxItem);
            }
        }

        public static void listBoxItem_MouseEnter(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ColorsForMouseEnter(sender as ListBoxItem);
            }
        }

        private static void ColorsForMouseLeave(ListBoxItem listBoxItem)
        {
            listBoxItem.BackColors = new[] {Color.White};
            listBoxItem.TextColor = Color.Black;
        }

        private static void ColorsForMouseEnter(ListBoxItem listBoxItem)
        {
            listBoxItem.BackColors = new[] {Color.DodgerBlue};
            listBoxItem.TextColor = Color.White;
        }
    }
}
