/*
 * Declares a one-event contract for an ad layout, which raises Clicked with plain EventHandler
 * arguments.
 */
using System;

namespace Velvario.GalraLix.src.Controls.Ads.BottomRightLayouts
{
    public interface IAdLayout
    {
        event EventHandler Clicked;
    }
}
