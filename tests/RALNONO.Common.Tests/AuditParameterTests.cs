// Audit parameters on messages with fewer fields than they read.
using System;
using System.Data;
using System.Data.SqlClient;
using log4net.Appender;
using log4net.Core;
using RALNONO.Common.Audit;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class AuditParameterTests
    {
        [Theory]
        [InlineData(typeof(IdAuditParameter), "user~name")]
        [InlineData(typeof(DataAuditParameter), "user~name~type")]
        [InlineData(typeof(OwnerSiteNameAuditParameter), "0~1~2~3~4~5~6")]
        [InlineData(typeof(AdditionalSitesNamesAuditParameter), "0~1~2~3~4~5~6~7~8")]
        public void AnAuditParameterWritesItsEmptyValue_WhenTheMessageLacksItsField(Type parameterType, string message)
        {
            // Each parameter is built with its parameterless constructor. It is named @value, so
            // FormatValue writes into the SqlParameter added below under that name.
            var parameter = (AdoNetAppenderParameter)Activator.CreateInstance(parameterType);
            parameter.ParameterName = "@value";
            var command = new SqlCommand();
            // The value starts as null, so the assertion sees only what FormatValue wrote.
            command.Parameters.Add(new SqlParameter("@value", null));

            // The event carries only the '~'-separated message. The expectation is that the
            // missing field yields an empty value, not an exception.
            parameter.FormatValue(command, new LoggingEvent(new LoggingEventData { Message = message }));

            var value = ((IDbDataParameter)command.Parameters["@value"]).Value;
            // IdAuditParameter is expected to write Guid.Empty and every other type an empty
            // string. The cast to object gives both branches one type.
            Assert.Equal(parameter is IdAuditParameter ? (object)Guid.Empty : string.Empty, value);
        }
    }
}
