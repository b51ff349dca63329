/*
 * Checks what LicenseCalculator.GetCurrentState answers with no licence provider and with one
 * whose licence code is refused. It writes the code to a temporary file, joins the provider and
 * calculator, and expects the refusal to leave the door limit at "0" and block even one reader.
 */
using System.IO;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Licensing.Crypto;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class LicenseCalculatorTests
    {
        [Fact]
        public void A_key_that_is_never_computed_answers_zero()
        {
            Assert.Equal("0", new LicenseCalculator().GetCurrentState("Protocol"));
        }

        [Fact]
        public void Without_a_licence_provider_a_limit_is_unknown_a_maintenance_date_is_an_error_and_nothing_is_expired()
        {
            var calculator = new LicenseCalculator();

            Assert.Equal("Unknown", calculator.GetCurrentState("Doors"));
            Assert.Equal("Error", calculator.GetCurrentState("UpgradeMaintenancePeriod"));
            // false.ToString() is "False", the text the calculator is expected to give for
            // ExpireDate.
            Assert.Equal(false.ToString(), calculator.GetCurrentState("ExpireDate"));
        }

        [Fact]
        public void A_licence_code_that_the_licensing_library_refuses_grants_no_limit()
        {
            // GetTempFileName creates an empty file, and the finally deletes it even when an
            // assertion throws.
            var licenseFile = Path.GetTempFileName();
            try
            {
                File.WriteAllText(licenseFile, "SOME-LICENCE-CODE");
                var provider = new LocalFileLicenseProvider(licenseFile, "validation-key");
                var calculator = new LicenseCalculator();
                // Joined as RALNONOServerRunner joins them: the provider gives itself to its calculator.
                provider.LicenseCalculator = calculator;

                // The code read back from the file is expected to be refused. With a provider
                // joined, the door limit then reads "0", where the test above, without one,
                // expects "Unknown".
                Assert.False(provider.SetLicenseIfValid(provider.GetLicense()));
                Assert.Equal("0", calculator.GetCurrentState("Doors"));
                // Asking for a single reader is expected to be denied, since the refused licence
                // grants no limit.
                Assert.False(provider.CanWeAddReaders(1));
            }
            finally
            {
                File.Delete(licenseFile);
            }
        }
    }
}
