// Stand-in for the client of the maker's AI plan service (UPSClient_PCL.src.Models.API). The
// service is not on this machine: a request for a signed-out user is refused, any other fails
// the way an unreachable service does.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using UPSClient_PCL.src.Models.Onboarding;

namespace UPSClient_PCL.src.Models.API
{
    public class CreateProjectWithErixClient : IDisposable
    {
        private readonly IUPSUser _user;

        public CreateProjectWithErixClient(IUPSUser user)
        {
            _user = user;
        }

        public Task<CreateProjectWithErixResultModel> GenerateProjectAsync(string projectName, DateTime projectStart, string projectDescription)
        {
            if (!InMemoryAccountService.IsValidToken(_user.Email, _user.Token))
            {
                return Task.FromResult(new CreateProjectWithErixResultModel { Completed = true, Success = false });
            }
            return Task.FromException<CreateProjectWithErixResultModel>(
                new HttpRequestException("The AI plan service can't be reached."));
        }

        public void Dispose()
        {
        }
    }
}
