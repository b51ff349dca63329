// Stand-in for the LogicNP.CryptoLicensing licensing library: it always refuses (no licence is ever valid).
using System;

namespace LogicNP.CryptoLicensing
{
    /// <summary>The outcome of a licence code's validation.</summary>
    public enum LicenseStatus
    {
        Valid,
        NotValid
    }

    /// <summary>
    /// A licence code checked against the product's validation key. This stand-in cannot check a
    /// signature: every code, whatever its key, is not valid, carries no data and never expires.
    /// </summary>
    public class CryptoLicense
    {
        public CryptoLicense(string licenseCode, string validationKey)
        {
            LicenseCode = licenseCode;
            ValidationKey = validationKey;
        }

        public string LicenseCode { get; private set; }

        public string ValidationKey { get; private set; }

        public LicenseStatus Status => LicenseStatus.NotValid;

        /// <summary>The data the licence carries (features and limits); none, as it is not valid.</summary>
        public string UserData => string.Empty;

        public DateTime DateExpires => DateTime.MinValue;
    }
}
