/*
 * Card statuses are numbered 0 to 4 in declaration order, so reordering them changes their values.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum CardStatusType
    {
        Active,
        Canceled,
        Lost,
        Pending,
        Stolen
    }
}
