/*
 * Declares ReaderTechnologyType with one member, Barcode, whose underlying value is zero.
 */
namespace RALNONO.Common.Dal.DatabaseTypes
{
    public enum ReaderTechnologyType
    {
        Barcode
    }
}
