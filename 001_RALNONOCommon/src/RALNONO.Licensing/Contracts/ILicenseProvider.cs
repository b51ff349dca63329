namespace RALNONO.Licensing.Contracts
{
    /// <summary>Gives the current licence and checks an amount against its limits.</summary>
    public interface ILicenseProvider
    {
        /// <summary>The licence in force; null while no valid licence is installed.</summary>
        License CurrentLicense { get; }

        /// <summary>True when the licence allows the amount of the element ("Controllers" …).</summary>
        bool CheckElementStatus(int value, string element);
    }
}
