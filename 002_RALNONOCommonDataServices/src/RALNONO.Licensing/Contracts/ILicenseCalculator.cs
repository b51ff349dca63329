using System;
using RALNONO.Licensing.Crypto;

namespace RALNONO.Licensing.Contracts
{
    /// <summary>Reports how much of each licensed element the installation uses now.</summary>
    public interface ILicenseCalculator
    {
        /// <summary>The current state of an element ("Readers" → "12", "Bio" → "True" …).</summary>
        string GetCurrentState(string element);

        /// <summary>The provider that it belongs to, whose licence and limits its checks read.</summary>
        LocalFileLicenseProvider LicenseProvider { get; set; }

        /// <summary>The licence in force, whose status and expiry it checks.</summary>
        License CurrentLicense { get; set; }

        event EventHandler StateChanged;
    }
}
