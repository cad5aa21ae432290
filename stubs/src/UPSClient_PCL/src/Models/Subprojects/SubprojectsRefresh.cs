// Stand-in for the account service's answer on cloud subprojects (UPSClient_PCL.src.Models.Subprojects):
// whether the subproject with this cloud file id changed since the last check.
namespace UPSClient_PCL.src.Models.Subprojects
{
    public class SubprojectsRefresh
    {
        public string SubprojectGuid { get; set; }

        public bool ShouldBeRefreshed { get; set; }
    }
}
