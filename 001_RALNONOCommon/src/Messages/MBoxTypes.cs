/*
 * Defines message box types; Modal is the only value.
 */
namespace RALNONO.Common.Messages
{
    public enum MBoxTypes { Modal }
}
