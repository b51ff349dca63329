/*
 * Declares ReaderVerificationType with one member, None, whose underlying value is zero.
 */
namespace RALNONO.Common.Dal.DatabaseTypes
{
    public enum ReaderVerificationType
    {
        None
    }
}
