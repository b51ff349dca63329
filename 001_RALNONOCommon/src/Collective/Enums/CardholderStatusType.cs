/*
 * NotAssigned is 0, which is also the default, and NotConfirmedToBeDeleted is 1.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum CardholderStatusType
    {
        NotAssigned,
        NotConfirmedToBeDeleted
    }
}
