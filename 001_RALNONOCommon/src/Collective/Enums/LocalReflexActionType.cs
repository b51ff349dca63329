/*
 * Names two kinds of local reflex action, numbered 0 and 1 in declaration order.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum LocalReflexActionType
    {
        DELAYED_INPUT_COMMANDS,
        INPUT_COMMANDS
    }
}
