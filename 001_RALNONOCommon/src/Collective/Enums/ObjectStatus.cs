namespace RALNONO.Common.Collective.Enums
{
    /// <summary>The Status byte of a cardholder that is deleted.</summary>
    public static class ObjectStatus
    {
        public const byte Deleted = (byte)CardEnums.CardholderStatus.Deleted;
    }
}
