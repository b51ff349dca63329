/*
 * Declares RecordChangeType with one member, Delete, whose underlying value is zero.
 */
namespace RALNONO.Common.Dal.DatabaseTypes
{
    public enum RecordChangeType
    {
        Delete
    }
}
