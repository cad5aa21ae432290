// Stand-in for a division of the account's team as the maker's account service reports it
// (UPSClient_PCL.DivisionInformation).
using System.Collections.Generic;

namespace UPSClient_PCL
{
    public class DivisionInformation
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public List<DivisionMemberInfo> Members { get; set; } = new List<DivisionMemberInfo>();

        public class DivisionMemberInfo
        {
            public string Name { get; set; }

            public string Email { get; set; }
        }
    }
}
