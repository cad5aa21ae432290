/*
 * Lists a dialog's outcomes; NotSet is 0, so a default value means no choice was made.
 */
namespace Velvario.GalraLix.src.Forms.BRAVAREN
{
    public enum ErixGuidanceDialogAction
    {
        NotSet = 0,
        Guidance = 1,
        NoThanks = 2,
        AskErix = 3,
        MaybeLater = 4,
    }
}
