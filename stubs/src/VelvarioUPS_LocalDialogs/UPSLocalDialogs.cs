// Stand-in for the maker's library of local account dialogs (VelvarioUPS_LocalDialogs): the
// program reads the dialogs' html pages and images from this assembly's resources, named
// "VelvarioUPS_LocalDialogs.LocalDialogs.<path>". The pages under LocalDialogs/ are plain
// placeholders with the element ids and script functions the dialogs use; the images are blank.
namespace VelvarioUPS_LocalDialogs
{
    public class UPSLocalDialogs
    {
    }
}
