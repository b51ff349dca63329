// Audit parameters on messages with fewer fields than they read, sequence comparison with repeated items, and equality of ItemId's subclasses.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using log4net.Appender;
using log4net.Core;
using RALNONO.Common.Audit;
using RALNONO.Common.CustomTypes.Comparesion;
using RALNONO.Common.CustomTypes.Components;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class MendsATests
    {
        [Theory]
        [InlineData(typeof(IdAuditParameter), "user~name")]
        [InlineData(typeof(DataAuditParameter), "user~name~type")]
        [InlineData(typeof(OwnerSiteNameAuditParameter), "0~1~2~3~4~5~6")]
        [InlineData(typeof(AdditionalSitesNamesAuditParameter), "0~1~2~3~4~5~6~7~8")]
        public void AnAuditParameterWritesItsEmptyValue_WhenTheMessageLacksItsField(Type parameterType, string message)
        {
            var parameter = (AdoNetAppenderParameter)Activator.CreateInstance(parameterType);
            parameter.ParameterName = "@value";
            var command = new SqlCommand();
            command.Parameters.Add(new SqlParameter("@value", null));

            parameter.FormatValue(command, new LoggingEvent(new LoggingEventData { Message = message }));

            var value = ((IDbDataParameter)command.Parameters["@value"]).Value;
            Assert.Equal(parameter is IdAuditParameter ? (object)Guid.Empty : string.Empty, value);
        }

        [Fact]
        public void IsSameContent_HoldsForTheSameItemsWithARepeat()
        {
            Assert.True(new[] { "a", "a", "b" }.IsSameContent(new[] { "a", "b", "a" }));
        }

        [Fact]
        public void DistinctByKey_TakesItemsWithEmptySequenceKeysAsOne()
        {
            var items = new[] { new List<object>(), new List<object>() };
            Assert.Single(items.DistinctByKey(p => p));
        }

        [Fact]
        public void ItemsOfTheSameSubclassWithTheSameUidAreEqual()
        {
            var uid = Guid.NewGuid();
            var outputs = new HashSet<ItemId> { new ThinOutputDetails("Lobby", uid), new ThinOutputDetails("Entrance", uid) };
            Assert.Single(outputs);
        }
    }
}
