/*
 * Holds one local reflex status, DELETE, which takes the implicit value 0.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum LocalReflexStatus
    {
        DELETE
    }
}
