namespace RALNONO.Common.Entities.DTO
{
    /// <summary>The bounds of a cardholder's user ID on the biometric readers.</summary>
    public static class BioDevCardholder
    {
        /// <summary>The exclusive upper bound of a generated user ID; no lower device limit is known here, so it is the largest int.</summary>
        public const int MaximumBioUserID = int.MaxValue;
    }
}
