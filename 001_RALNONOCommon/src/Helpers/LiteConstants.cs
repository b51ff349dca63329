// Fixed names of the product, as folders and texts use them.
namespace RALNONO.Common.Helpers
{
    public static class LiteConstants
    {
        public static class DefaultBrandNames
        {
            public const string DefaultCompanyName = "RALNONO";
            public const string DefaultProductName = "RALNONO";
        }
    }
}
