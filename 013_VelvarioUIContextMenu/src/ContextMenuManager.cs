/*
 * The most recently constructed manager becomes the static Instance that every menu's Show call
 * uses.
 */
namespace Velvario.UI.ContextMenu
{
    public partial class ContextMenuManager : IContextMenuManager
    {
        public static ContextMenuManager Instance { get; private set; }


        protected ContextMenuManager()
        {
            Instance = this;
        }
    }
}
