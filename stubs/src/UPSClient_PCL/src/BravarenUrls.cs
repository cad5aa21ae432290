// Stand-in for the web addresses of the maker's account portal (UPSClient_PCL.src.BravarenUrls): the
// pages the program shows or opens. Kept as data; nothing here goes to the network.
namespace UPSClient_PCL.src
{
    /// <summary>
    /// Keeps the article and portal addresses as compile-time constants, each portal page joined
    /// onto one shared base, so nothing here is computed or sent at run time.
    /// </summary>
    public static class BravarenUrls
    {
        private const string Site = "https://www.vendor.example/";

        public const string EnterpriseReportsDesigner = "https://reports.vendor.example/designer";
        public const string MoreInfoBusinessPlan = Site + "articles/business-plan/";
        public const string MoreInfoTeamRoles = Site + "articles/team-roles/";

        public static class Portal
        {
            private const string Base = "https://www.portal.example/ups/";

            public const string AccountBilling = Base + "Portal/AccountBilling";
            public const string Activities = Base + "Portal/Activities";
            public const string AddSubscriptionsWhileInTrial = Base + "Portal/AddSubscriptionsWhileInTrial";
            public const string AddSubscriptionsWhileInTrialAutocompleted = Base + "Portal/AddSubscriptionsWhileInTrialAutocompleted";
            public const string AddSubscriptionsWhileInTrialPurchase = Base + "Portal/AddSubscriptionsWhileInTrialPurchase";
            public const string Billing = Base + "Portal/Billing";
            public const string Categories = Base + "Portal/Categories";
            public const string ConfirmAutoRenewEnabled = Base + "Portal/ConfirmAutoRenewEnabled";
            public const string CreateAccountStore = Base + "Portal/CreateAccountStore";
            public const string CustomFields = Base + "Portal/CustomFields";
            public const string EditPaymentInformation = Base + "Portal/EditPaymentInformation";
            public const string EnableAutoRenew = Base + "Portal/EnableAutoRenew";
            public const string EnterpriseReports = Base + "Portal/EnterpriseReports";
            public const string EnterpriseReportsDelete = Base + "Portal/EnterpriseReportsDelete";
            public const string FewMoreDetails = Base + "Portal/FewMoreDetails";
            public const string FewMoreDetailsLite = Base + "Portal/FewMoreDetailsLite";
            public const string IsTrialStarted = Base + "api/Trial/IsTrialStarted";
            public const string Loading = Base + "Home/Loading/";
            public const string LoadingUpdatePaymentMethod = Base + "Billing/UpdatePaymentMethodLoading/";
            public const string ManagePlan = Base + "Portal/ManagePlan";
            public const string MoreDetails = Base + "Portal/MoreDetails";
            public const string MoreDetailsCompleteView = Base + "Portal/MoreDetailsCompleteView";
            public const string MoreDetailsView = Base + "Portal/MoreDetailsView";
            public const string MyTasks = Base + "Portal/MyTasks";
            public const string Onboarding = Base + "Portal/Onboarding";
            public const string OrderRejected = Base + "Portal/OrderRejected";
            public const string PlaceOrder = Base + "Portal/PlaceOrder";
            public const string PurchaseBusiness = Base + "Portal/PurchaseBusiness";
            public const string PurchaseOptions = Base + "Portal/PurchaseOptions";
            public const string PurchaseStandard = Base + "Portal/PurchaseStandard";
            public const string Renew = Base + "Portal/Renew";
            public const string RenewBusiness = Base + "Portal/RenewBusiness";
            public const string RenewStandard = Base + "Portal/RenewStandard";
            public const string SavePaymentInformation = Base + "Portal/SavePaymentInformation";
            public const string SignIn = Base + "Account/SignIn";
            public const string SignInStore = Base + "Account/SignInStore";
            public const string SignUp = Base + "Account/SignUp";
            public const string TeamMembers = Base + "Portal/TeamMembers";
            public const string ThankYouPurchase = Base + "Portal/ThankYouPurchase";
            public const string ThirdPartySignIn_Apple = Base + "Account/ThirdPartySignIn/Apple";
            public const string ThirdPartySignIn_EnterEmail = Base + "Account/ThirdPartySignIn/EnterEmail";
            public const string ThirdPartySignIn_Google = Base + "Account/ThirdPartySignIn/Google";
            public const string ThirdPartySignIn_GoogleFromApps = Base + "Account/ThirdPartySignIn/GoogleFromApps";
            public const string ThirdPartySignIn_LinkedIn = Base + "Account/ThirdPartySignIn/LinkedIn";
            public const string ThirdPartySignIn_Microsoft = Base + "Account/ThirdPartySignIn/Microsoft";
            public const string TimeEntries = Base + "Portal/TimeEntries";
            public const string TimeEntryConfigurations = Base + "Portal/TimeEntryConfigurations";
            public const string TrialCreateAccount = Base + "Portal/TrialCreateAccount";
            public const string TrialLoading = Base + "Trial/Loading/";
        }
    }
}
