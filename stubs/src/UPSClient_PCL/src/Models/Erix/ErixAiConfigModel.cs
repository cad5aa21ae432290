// Stand-in for the assistant's configuration model of the maker's account service client
// (UPSClient_PCL.src.Models.Erix): the program only keeps and hands on the whole object.
namespace UPSClient_PCL.src.Models.Erix
{
    public class ErixAiConfigModel
    {
        public static ErixAiConfigModel GetDefault()
        {
            return new ErixAiConfigModel();
        }
    }
}
