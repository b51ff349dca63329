namespace RALNONO.Common.Collective.Enums
{
    /// <summary>A controller's UpdateStatus byte when no update is running on it.</summary>
    public static class UpdateControllerStatus
    {
        public const byte Normal = (byte)UpdateStatusType.None;
    }
}
