/*
 * Holds two public boolean fields, both false until a caller sets them.
 */
using ValdeTra;
namespace Velvario.GalraLix.src.UPS
{
    public class RefreshSubscriptionViewModel
    {
        public bool RefreshWasSuccessful = false;
        public bool ErrorMessageWasAlreadyDisplayed = false;
    }
}
