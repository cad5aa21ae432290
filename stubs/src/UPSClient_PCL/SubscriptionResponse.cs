// Stand-in for the account service's subscription answer (UPSClient_PCL.SubscriptionResponse): the
// signed-in user's plan, team and organization as the service reports them.
using System;

namespace UPSClient_PCL
{
    /// <summary>
    /// Holds the subscription answer as plain settable properties, with the team given as members
    /// that each carry a name, email and role.
    /// </summary>
    public class SubscriptionResponse
    {
        public enum Plans
        {
            None,
            AdvancedViewer,
            Standard,
            Business,
        }

        public string Email { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The user's role in the team, as TeamMember.Role spells it.
        /// </summary>
        public string Role { get; set; }

        public Plans Plan { get; set; }

        public bool? IsTrial { get; set; }

        public bool UserHadBusinessTrial { get; set; }

        public bool? BussinesTrialWhilePurchased { get; set; }

        public bool IsAutoRenewEnabled { get; set; }

        public bool? CreditCardRequired { get; set; }

        public bool IsStripePaymentMethod { get; set; }

        public bool IsFromStore { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int QtyPurchased { get; set; }

        public int QtyAssigned { get; set; }

        public bool IsAdmin { get; set; }

        public bool IsTeamOwner { get; set; }

        public string TeamName { get; set; }

        public bool IsInAnOrganization { get; set; }

        public string OrganizationName { get; set; }

        public string Drive365OrganizationFolderId { get; set; }

        public TeamMember[] TeamMembers { get; set; }

        public class TeamMember
        {
            public TeamMember(string name, string email, string role)
            {
                Name = name;
                Email = email;
                Role = role;
            }

            public string Name { get; set; }

            public string Email { get; set; }

            public string Role { get; set; }
        }
    }
}
