namespace ValdeTra.Support.License
{
    /// <summary>
    /// Checks a licence key for a product. No key is accepted: keys are not issued for this build.
    /// </summary>
    public class LicenseLogic
    {
        private readonly string _key;

        public LicenseLogic(string key, string product, int productVersion)
        {
            _key = key;
        }

        public bool IsValid()
        {
            return false;
        }

        /// <summary>
        /// Whether the key belongs to another product; no key is known, so none does.
        /// </summary>
        public bool IsOther()
        {
            return false;
        }

        public string GetLicenseText(bool forError)
        {
            return string.IsNullOrWhiteSpace(_key) ? "No license key" : "License key not valid";
        }
    }
}
