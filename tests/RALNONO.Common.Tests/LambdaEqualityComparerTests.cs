// Rules of LambdaEqualityComparer: keys, sequence keys, and a comparer that overrides the key.
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.CustomTypes.Comparesion;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class LambdaEqualityComparerTests
    {
        private class Person
        {
            public string Name { get; set; }
            public List<object> Tags { get; set; }
            public override string ToString() => Name;
        }

        [Fact]
        public void ItemsWithTheSameKeyAreOne_InDistinct()
        {
            var people = new[] { new Person { Name = "Ann" }, new Person { Name = "Ann" }, new Person { Name = "Bo" } };
            // Distinct keeps the first item of each key in order: Ann, Ann, Bo gives Ann, Bo.
            var distinct = people.Distinct(new LambdaEqualityComparer<Person>(p => p.Name)).ToList();
            Assert.Equal(new[] { "Ann", "Bo" }, distinct.Select(p => p.Name));
        }

        [Fact]
        public void SequenceKeysAreComparedElementByElement_AndHashedWhateverTheirOrder()
        {
            // The key is a List<object>. The test expects its elements to be compared, not the
            // list references.
            var comparer = new LambdaEqualityComparer<Person>(p => p.Tags);
            var first = new Person { Tags = new List<object> { "a", "b" } };
            var same = new Person { Tags = new List<object> { "a", "b" } };
            var reversed = new Person { Tags = new List<object> { "b", "a" } };

            Assert.True(comparer.Equals(first, same));
            // ["a","b"] and ["b","a"] differ, yet they are expected to hash alike. This is
            // allowed, since only equal items must share a hash.
            Assert.False(comparer.Equals(first, reversed));
            Assert.Equal(comparer.GetHashCode(first), comparer.GetHashCode(reversed));
        }

        [Fact]
        public void AGivenComparerDecidesEquality_AndWithoutAKeyTheHashIgnoresCase()
        {
            // With a comparison function and no key, the hashes of "ANN" and "ann" must match.
            // Otherwise hash-based users such as Distinct would never call the comparison for the
            // pair.
            var comparer = new LambdaEqualityComparer<Person>((x, y) => x.Name.ToLower() == y.Name.ToLower());
            var upper = new Person { Name = "ANN" };
            var lower = new Person { Name = "ann" };

            Assert.True(comparer.Equals(upper, lower));
            Assert.Equal(comparer.GetHashCode(upper), comparer.GetHashCode(lower));

            // When both a key and a comparison are given, the comparison's answer, always true
            // here, wins over the differing keys "x" and "y".
            var both = new LambdaEqualityComparer<Person>(p => p.Name, (x, y) => true);
            Assert.True(both.Equals(new Person { Name = "x" }, new Person { Name = "y" }));
        }

        [Fact]
        public void DistinctByKey_TakesItemsWithEmptySequenceKeysAsOne()
        {
            var items = new[] { new List<object>(), new List<object>() };
            // Two separate empty lists under an identity key are expected to count as one item.
            Assert.Single(items.DistinctByKey(p => p));
        }
    }
}
