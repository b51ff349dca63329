using RALNONO.Common.Data.Services.Helpers;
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
    }
}
