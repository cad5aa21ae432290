/*
 * Declares a single refresh call, RefreshUIUPS, for objects that can redraw their UI on request.
 */
namespace Velvario.GalraLix.src.UPS
{
    public interface IRefreshableUPS
    {
        void RefreshUIUPS();
    }
}
