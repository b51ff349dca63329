/*
 * Card technology has one member, Lpr, whose value is 0.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum CardTechnology
    {
        Lpr
    }
}
