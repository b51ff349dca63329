namespace RALNONO.Common.Data.Services.Enums
{
    /// <summary>
    /// Determinates insert cardholder mode
    /// </summary>
    public enum InserCardholderMode
    {
        /// <summary>
        /// Values are explicit, so reordering members keeps each integer mapping unchanged.
        /// </summary>
        UpdateCardholders = 0,
        InsertCardholders = 1,
        AttachSecurityGroup = 2,
        UpdateCardholdersFromMag = 3
    }
}
