/*
 * Names three display states for a button, numbered from 0, so the default value is LargeTitle.
 */
namespace Velvario.GalraLix.src.Controls
{
    public enum TellMeButtonState
    {
        LargeTitle = 0,
        SmallTitle = 1,
        ImageOnly = 2,
    }
}
