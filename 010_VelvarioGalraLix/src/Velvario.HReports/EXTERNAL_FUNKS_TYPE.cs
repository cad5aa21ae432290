namespace Velvario.HReports
{
    /// <summary>
    /// The help topics of the dialogs, opened through the link builder by name.
    /// </summary>
    public enum EXTERNAL_FUNKS_TYPE
    {
        kTextStyles_Help,
        kOptions_Help,
    }
}
