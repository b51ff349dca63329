/*
 * Wraps the licensing library's check of a licence code in the program's License type.
 */
using LogicNP.CryptoLicensing;

namespace RALNONO.Licensing.Core
{
    /// <summary>Checks a licence code with the licensing library.</summary>
    public static class LicenseValidator
    {
        public static License Validate(string licenseCode, string validationKey)
        {
            return new License(new CryptoLicense(licenseCode, validationKey));
        }

        public static bool IsValid(License license)
        {
            // Null counts as invalid, so a missing licence file leads to the same refusal.
            return license != null && license.Status == LicenseStatus.Valid;
        }
    }
}
