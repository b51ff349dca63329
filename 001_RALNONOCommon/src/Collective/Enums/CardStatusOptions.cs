/*
 * Two card status options: Active is 0 and New is 1, by declaration order.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum CardStatusOptions
    {
        Active,
        New
    }
}
