// Sequence comparison with repeated items.
using RALNONO.Common.CustomTypes.Comparesion;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class EnumerableComparisonTests
    {
        [Fact]
        public void IsSameContent_HoldsForTheSameItemsWithARepeat()
        {
            // The same items in another order, with "a" twice on both sides, are expected to count
            // as the same content.
            Assert.True(new[] { "a", "a", "b" }.IsSameContent(new[] { "a", "b", "a" }));
        }
    }
}
