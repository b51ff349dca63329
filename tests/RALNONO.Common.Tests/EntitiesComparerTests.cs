// EntitiesComparer: whether two copies of an entity are the same on user level, child collections included.
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.Tools;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class EntitiesComparerTests
    {
        [Fact]
        public void ProfilesWithTheSameDepartment_AreTheSameOnUserLevel()
        {
            // The two profiles are separate objects sharing UID and name, each with its own
            // Department object of the same UID and name, so the comparison must go by values,
            // child collection included, not by references.
            var profileUID = Guid.NewGuid();
            var departmentUID = Guid.NewGuid();
            var first = new Profile { UID = profileUID, Name = "Reception" };
            first.Departments.Add(new Department { UID = departmentUID, Name = "Sales" });
            var second = new Profile { UID = profileUID, Name = "Reception" };
            second.Departments.Add(new Department { UID = departmentUID, Name = "Sales" });

            Assert.True(EntitiesComparer.IsSameOnUserLevel(first, second));
        }
    }
}
