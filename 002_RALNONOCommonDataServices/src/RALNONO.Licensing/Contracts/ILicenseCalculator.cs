using System;

namespace RALNONO.Licensing.Contracts
{
    /// <summary>Reports how much of each licensed element the installation uses now.</summary>
    public interface ILicenseCalculator
    {
        /// <summary>The current state of an element ("Readers" → "12", "Bio" → "True" …).</summary>
        string GetCurrentState(string element);

        event EventHandler StateChanged;
    }
}
