// Stand-in for the maker's account and subscription server, kept in memory: no account exists and
// nothing is bought until a test's own call registers an account or sets its subscription. The
// clients of this stand-in (AccountClient, the AI plan client, the cloud drives) ask it instead of
// the network.
using System;
using System.Collections.Generic;
using System.Linq;
using UPSClient_PCL.Models;

namespace UPSClient_PCL
{
    public static class InMemoryAccountService
    {
        private class Account
        {
            public string Email;
            public string Token;
            public SubscriptionResponse Subscription;
            public List<DivisionInformation> Divisions = new List<DivisionInformation>();
            // The admin right, divisions and schedule of each team member, by email.
            public Dictionary<string, GetTeamMembersInfoResponse.TeamMemberInfo> MemberDetails = new Dictionary<string, GetTeamMembersInfoResponse.TeamMemberInfo>(StringComparer.OrdinalIgnoreCase);
            public string FirstAction;
            public string Password;
            public List<UPSClient_PCL.src.Models.CreateCopilotScheduleSettingsRequest> ReportSchedules = new List<UPSClient_PCL.src.Models.CreateCopilotScheduleSettingsRequest>();
        }

        private static readonly object _lock = new object();
        private static readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        private static readonly HashSet<string> _signInTokens = new HashSet<string>();
        private static string _signedInEmail;

        /// <summary>
        /// Days a new trial lasts, as the server would announce them; null until a test sets it.
        /// </summary>
        public static int? TrialDays { get; set; }

        /// <summary>
        /// The campaign the server shows signed-in users; null until a test sets one.
        /// </summary>
        public static UPSClient_PCL.src.Models.CampaignBannerInfo CampaignBanner { get; set; }

        /// <summary>
        /// Registers an account (test call) and gives the token its sign-in hands to the program.
        /// </summary>
        public static string RegisterAccount(string email, string password = null)
        {
            lock (_lock)
            {
                var account = new Account { Email = email, Token = Guid.NewGuid().ToString("N"), Password = password };
                _accounts[email] = account;
                return account.Token;
            }
        }

        /// <summary>
        /// Sets the subscription of a registered account (test call); null takes it away.
        /// </summary>
        public static void SetSubscription(string email, SubscriptionResponse subscription)
        {
            lock (_lock)
            {
                Find(email).Subscription = subscription;
            }
        }

        /// <summary>
        /// Sets the divisions of a registered account's organization (test call).
        /// </summary>
        public static void SetDivisions(string email, List<DivisionInformation> divisions)
        {
            lock (_lock)
            {
                Find(email).Divisions = divisions.ToList();
            }
        }

        /// <summary>
        /// Forgets every account and session (test call).
        /// </summary>
        public static void Reset()
        {
            lock (_lock)
            {
                _accounts.Clear();
                _signInTokens.Clear();
                _signedInEmail = null;
                TrialDays = null;
                CampaignBanner = null;
            }
        }

        /// <summary>
        /// The account whose session is open, or null.
        /// </summary>
        public static string SignedInEmail
        {
            get { lock (_lock) return _signedInEmail; }
        }

        public static bool IsValidToken(string email, string token)
        {
            lock (_lock)
            {
                return email != null && token != null && _accounts.TryGetValue(email, out var account) && account.Token == token;
            }
        }

        internal static SubscriptionResponse OpenSession(string email, string token)
        {
            lock (_lock)
            {
                if (!IsValidToken(email, token))
                {
                    return null;
                }
                _signedInEmail = _accounts[email].Email;
                // An account that has bought nothing is answered with an empty plan.
                return _accounts[email].Subscription ?? new SubscriptionResponse { Email = _signedInEmail };
            }
        }

        internal static void CloseSession(string email)
        {
            lock (_lock)
            {
                if (string.Equals(_signedInEmail, email, StringComparison.OrdinalIgnoreCase))
                {
                    _signedInEmail = null;
                }
            }
        }

        internal static string NewSignInToken(string email, string token)
        {
            lock (_lock)
            {
                if (!IsValidToken(email, token))
                {
                    return null;
                }
                var signInToken = Guid.NewGuid().ToString("N");
                _signInTokens.Add(signInToken);
                return signInToken;
            }
        }

        internal static void SaveFirstAction(string email, string token, string action)
        {
            lock (_lock)
            {
                if (IsValidToken(email, token) && _accounts[email].FirstAction == null)
                {
                    _accounts[email].FirstAction = action;
                }
            }
        }

        internal static SubscriptionResponse.TeamMember[] TeamOf(string email, string token)
        {
            lock (_lock)
            {
                return IsValidToken(email, token) ? _accounts[email].Subscription?.TeamMembers : null;
            }
        }

        /// <summary>
        /// The admin right, divisions and schedule last saved for a member of the account's team;
        /// null when none were saved.
        /// </summary>
        internal static GetTeamMembersInfoResponse.TeamMemberInfo DetailsOf(string email, string token, string memberEmail)
        {
            lock (_lock)
            {
                return IsValidToken(email, token) && _accounts[email].MemberDetails.TryGetValue(memberEmail, out var details) ? details.Clone() : null;
            }
        }

        internal static List<DivisionInformation> DivisionsOf(string email, string token)
        {
            lock (_lock)
            {
                return IsValidToken(email, token) ? _accounts[email].Divisions.ToList() : null;
            }
        }

        internal static bool RemoveTeamMember(string email, string token, string memberEmail)
        {
            lock (_lock)
            {
                var subscription = IsValidToken(email, token) ? _accounts[email].Subscription : null;
                if (subscription?.TeamMembers == null || !subscription.TeamMembers.Any(m => SameEmail(m.Email, memberEmail)))
                {
                    return false;
                }
                subscription.TeamMembers = subscription.TeamMembers.Where(m => !SameEmail(m.Email, memberEmail)).ToArray();
                _accounts[email].MemberDetails.Remove(memberEmail);
                subscription.QtyAssigned = Math.Max(0, subscription.QtyAssigned - 1);
                return true;
            }
        }

        /// <summary>
        /// Adds a member to the team of the account's subscription; false without a team, with the
        /// address already in it, or with every bought seat taken.
        /// </summary>
        internal static bool AddTeamMember(string email, string token, GetTeamMembersInfoResponse.TeamMemberInfo info)
        {
            var member = new SubscriptionResponse.TeamMember(info.Name, info.Email, info.Role.ToString());
            lock (_lock)
            {
                var subscription = IsValidToken(email, token) ? _accounts[email].Subscription : null;
                if (subscription == null || (subscription.TeamMembers ?? new SubscriptionResponse.TeamMember[0]).Any(m => SameEmail(m.Email, member.Email))
                    || subscription.QtyAssigned >= subscription.QtyPurchased)
                {
                    return false;
                }
                subscription.TeamMembers = (subscription.TeamMembers ?? new SubscriptionResponse.TeamMember[0]).Concat(new[] { member }).ToArray();
                subscription.QtyAssigned++;
                KeepDetails(_accounts[email], info);
                return true;
            }
        }

        /// <summary>
        /// Replaces the name, role, admin right, divisions and schedule of a member of the account's
        /// team; false when it has none such.
        /// </summary>
        internal static bool UpdateTeamMember(string email, string token, GetTeamMembersInfoResponse.TeamMemberInfo info)
        {
            lock (_lock)
            {
                var existing = (IsValidToken(email, token) ? _accounts[email].Subscription?.TeamMembers : null)?.FirstOrDefault(m => SameEmail(m.Email, info.Email));
                if (existing == null)
                {
                    return false;
                }
                existing.Name = info.Name;
                existing.Role = info.Role.ToString();
                KeepDetails(_accounts[email], info);
                return true;
            }
        }

        internal static bool ChangePassword(string email, string token, string currentPassword, string newPassword)
        {
            lock (_lock)
            {
                if (!IsValidToken(email, token) || _accounts[email].Password != currentPassword)
                {
                    return false;
                }
                _accounts[email].Password = newPassword;
                return true;
            }
        }

        internal static bool AddReportSchedule(string email, string token, UPSClient_PCL.src.Models.CreateCopilotScheduleSettingsRequest request)
        {
            lock (_lock)
            {
                if (!IsValidToken(email, token))
                {
                    return false;
                }
                _accounts[email].ReportSchedules.Add(request);
                return true;
            }
        }

        /// <summary>
        /// True when the address belongs to the team of an account other than the asking one.
        /// </summary>
        internal static bool IsInAnotherTeam(string email, string token, string memberEmail)
        {
            lock (_lock)
            {
                return IsValidToken(email, token) && _accounts.Values.Any(a => !SameEmail(a.Email, email)
                    && a.Subscription?.TeamMembers != null && a.Subscription.TeamMembers.Any(m => SameEmail(m.Email, memberEmail)));
            }
        }

        private static void KeepDetails(Account account, GetTeamMembersInfoResponse.TeamMemberInfo info)
        {
            var details = info.Clone();
            // A password given to the member is mailed, never kept.
            details.Password = null;
            account.MemberDetails[info.Email] = details;
        }

        private static Account Find(string email)
        {
            if (email == null || !_accounts.TryGetValue(email, out var account))
            {
                throw new InvalidOperationException("No account " + email + " is registered.");
            }
            return account;
        }

        private static bool SameEmail(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
