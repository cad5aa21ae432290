namespace Velvario.GalraLix.Screens.Resource_Sheet
{
    /// <summary>
    /// The resource sheet view: the resource grid alone.
    /// </summary>
    public class SResourceSheet : GridScreen
    {
        public SResourceSheet()
        {
            Name = "SResourceSheet";
        }
    }
}
