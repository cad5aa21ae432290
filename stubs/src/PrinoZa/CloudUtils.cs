// Stand-in for the cloud kinds and file kinds of the maker's cloud drive clients (PrinoZa.CloudUtils).
namespace PrinoZa.CloudUtils
{
    public enum CloudStorage
    {
        Microsoft,
        Onedrive,
        OnedriveBusiness,
        Box,
        Dropbox,
        Sharepoint,
        BaseCamp,
        Advanced365,
    }

    public enum FileExtensions
    {
        Mpp,
        Mpx,
        Xml,
    }
}
