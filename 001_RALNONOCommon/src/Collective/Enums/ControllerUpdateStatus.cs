// The values of a controller's UpdateStatus column that the code names (the column is a byte).
namespace RALNONO.Common.Collective.Enums
{
    public static class ControllerUpdateStatus
    {
        public const byte None = (byte)UpdateStatusType.None;
        public const byte NotRequired = (byte)UpdateStatusType.None;
        public const byte Delete = (byte)UpdateStatusType.WaitingForDelete;
        public const byte Updated = (byte)UpdateStatusType.WaitingForUpdate;
    }
}
