/*
 * Declares a callback type that receives a single BarStyleGanttChart from the ValdeTra.Mpp
 * namespace.
 */
using ValdeTra.Mpp;

namespace Velvario.GalraLix.Controls.BarStyles
{
    public delegate void BarChangeEventHandler(BarStyleGanttChart barStyle);
}
