namespace RALNONO.Common.Collective.Enums
{
    public enum ObjectStatus
    {
        Deleted
    }
}
