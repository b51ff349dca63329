namespace RALNONO.Licensing.Collective
{
    /// <summary>Names of the licence entries that the licence checks read.</summary>
    public static class LicenseFeatures
    {
        public const string Readers = "Readers";
        public const string BioReaders = "BioReaders";
        public const string Workstations = "Workstations";
    }
}
