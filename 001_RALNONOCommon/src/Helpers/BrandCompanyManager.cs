// The product and company names that texts show in place of {p} and {c}.
namespace RALNONO.Common.Helpers
{
    public static class BrandCompanyManager
    {
        public static string ProductName { get; set; } = LiteConstants.DefaultBrandNames.DefaultProductName;

        public static string CompanyName { get; set; } = LiteConstants.DefaultBrandNames.DefaultCompanyName;
    }
}
