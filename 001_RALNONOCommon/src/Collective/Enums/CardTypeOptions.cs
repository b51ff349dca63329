/*
 * Card type options have one member, CodedCard, whose value is 0.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum CardTypeOptions
    {
        CodedCard
    }
}
