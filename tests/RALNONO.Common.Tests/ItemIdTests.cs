// Rules of ItemId: identity is the UID within one type, so a subclass never equals a plain ItemId.
using System;
using System.Collections.Generic;
using RALNONO.Common.CustomTypes.Components;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class ItemIdTests
    {
        /// <summary>
        /// A subclass with no members of its own, so only its type differs from ItemId.
        /// </summary>
        private class NamedItemId : ItemId
        {
            public NamedItemId(string name, Guid uid) : base(name, uid) { }
        }

        [Fact]
        public void ItemsWithTheSameUidAreEqual_WhateverTheirNames()
        {
            var uid = Guid.NewGuid();
            var a = new ItemId("Lobby", uid);
            var b = new ItemId("Entrance", uid);
            // The cast to object makes the call use Equals(object).
            Assert.True(a.Equals((object)b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.False(a.Equals((object)new ItemId("Lobby", Guid.NewGuid())));
            Assert.Equal(ItemId.None, ItemId.None);
        }

        [Fact]
        public void ASubclassIsNeverEqualToAPlainItemId_AndACloneIsAPlainEqualOne()
        {
            var uid = Guid.NewGuid();
            var named = new NamedItemId("Lobby", uid);
            Assert.False(new ItemId("Lobby", uid).Equals((object)named));

            // Cloning the subclass is expected to give a plain ItemId, equal to any plain ItemId
            // with the same UID whatever its name, here "x".
            var clone = named.Clone();
            Assert.IsType<ItemId>(clone);
            Assert.Equal(new ItemId("x", uid), clone);
        }

        [Fact]
        public void ItemsOfTheSameSubclassWithTheSameUidAreEqual()
        {
            var uid = Guid.NewGuid();
            // The HashSet keeps one element only if Equals and GetHashCode both agree for the two
            // outputs that share a UID.
            var outputs = new HashSet<ItemId> { new ThinOutputDetails("Lobby", uid), new ThinOutputDetails("Entrance", uid) };
            Assert.Single(outputs);
        }
    }
}
