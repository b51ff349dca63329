/*
 * Defines five string constants, each equal to its own field name, giving callers one shared
 * spelling for these comparer names.
 */
namespace RALNONO.Common.Validation.Constants
{
    public class UniqueCombinationComparersName
    {
        public const string OutputNumberComparer = "OutputNumberComparer";
        public const string InputNumberComparer = "InputNumberComparer";
        public const string ReaderNumberComparer = "ReaderNumberComparer";
        public const string IpAdressComparer = "IpAdressComparer";
        public const string ComNetworkComparer = "ComNetworkComparer";
    }
}
