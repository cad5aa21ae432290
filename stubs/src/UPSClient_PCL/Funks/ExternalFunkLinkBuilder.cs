// Stand-in for the link builder of the maker's account service client (UPSClient_PCL.Funks): the
// web address behind a help or support link, by the link's number or its named entry. Only the
// address is built; nothing is fetched.
using System;

namespace UPSClient_PCL.Funks
{
    public static class ExternalFunkLinkBuilder
    {
        private const string BaseUrl = "https://www.vendor.example/link";

        public enum LinkType
        {
            BusinessTrial,
            TeamList,
        }

        public enum HelpLinkEnum
        {
            MANUAL_FENVEVEX_CHART_TYPES,
        }

        public enum ExternalLink
        {
            RollupandRollbaseline,
        }

        public static class ExternalFunk
        {
            public enum Help
            {
                ProtectingProjectAllowFieldEditing,
            }
        }

        public static string GetLink(int id)
        {
            return BaseUrl + "?id=" + id;
        }

        /// <summary>
        /// A named link (any of the link enums, the program's own included) by its type and name.
        /// </summary>
        public static string GetLink(Enum link)
        {
            return BaseUrl + "?topic=" + Uri.EscapeDataString(link.GetType().Name + "." + link);
        }
    }

    public enum ExternalFunkType
    {
        UseAccountRecoveryTool,
    }

    public enum ExtLinkTypes
    {
        Support_PurchasePreviouslyPurchasedLicense,
    }

    public enum ExternalFunks
    {
        ManageSprintsDialog,
    }
}
