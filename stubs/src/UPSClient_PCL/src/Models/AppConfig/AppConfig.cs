// Stand-in for the app configuration client and model of the maker's account service client
// (UPSClient_PCL.src.Models.AppConfig). The configuration service is not on this machine: a
// request fails the way an unreachable service does, and the program keeps its defaults.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UPSClient_PCL.src.Models.AppConfig
{
    public class AppConfigModel
    {
        public static AppConfigModel GetDefault()
        {
            return new AppConfigModel();
        }
    }

    public class AppConfigClient
    {
        private readonly TimeSpan _timeout;

        public AppConfigClient(TimeSpan timeout)
        {
            _timeout = timeout;
        }

        public Task<AppConfigModel> GetAppConfigAsync(string platform)
        {
            return Task.FromException<AppConfigModel>(
                new HttpRequestException("The app configuration service for " + platform + " can't be reached (no answer within " + _timeout + ")."));
        }
    }
}
