/*
 * Lists two reader technology kinds: Barcode is 0 and Lpr26BitWithSha is 1.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum ReaderTechnologyType
    {
        Barcode,
        Lpr26BitWithSha
    }
}
