namespace ValdeTra.Support.License
{
    /// <summary>
    /// The licence the program runs under: where it comes from (a key, STR, or the account, UPS)
    /// and the mode it allows. With none, the program is a viewer.
    /// </summary>
    public class LicenseModel
    {
        public enum ModeEnum
        {
            Viewer,
            Editor,
            Manager,
            Planner,
            PlannerSolo,
            PPCorporate,
            Project365Viewers,
            AutomatedCloudWork,
        }

        public enum SourceEnum
        {
            None,
            STR,
            UPS,
        }

        public ModeEnum Mode { get; set; } = ModeEnum.Viewer;

        public SourceEnum Source { get; set; } = SourceEnum.None;

        /// <summary>
        /// The product the licence is asked for.
        /// </summary>
        public string currentProduct { get; set; }

        public bool IsInAnOrganization { get; set; }

        /// <summary>
        /// A shared task update session is open.
        /// </summary>
        public bool InTaskUpdate { get; set; }

        public bool IsReadOnly()
        {
            return Mode == ModeEnum.Viewer || Mode == ModeEnum.Project365Viewers;
        }

        /// <summary>
        /// Task update comes with an account's editing mode.
        /// </summary>
        public bool HasTaskUpdate()
        {
            return Source == SourceEnum.UPS && !IsReadOnly();
        }

        /// <summary>
        /// The licence now comes from the account.
        /// </summary>
        public void ToUPS(bool isInAnOrganization)
        {
            Source = SourceEnum.UPS;
            IsInAnOrganization = isInAnOrganization;
        }

        public string OtherProductMessage(bool withContact)
        {
            string message = "This license key is for another product than " + currentProduct + ".";
            return withContact ? message + " Please contact support at contact@vendor.example" : message;
        }
    }
}
