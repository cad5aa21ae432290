/*
 * Enumerates three platforms: macOS, Windows and the web.
 */
namespace Velvario.Graph.Mpp.Models
{
    public enum PlatformType
    {
        MacOS,
        Windows,
        Web
    }
}
