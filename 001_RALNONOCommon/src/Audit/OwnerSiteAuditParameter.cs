/*
 * Writes the seventh '~'-separated field of the rendered message, parsed as a Guid, into the
 * parameter; fewer than seven fields give Guid.Empty, and text that is not a Guid makes Guid.Parse
 * throw.
 */
using System;
using System.Data;
using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Audit
{
    public class OwnerSiteAuditParameter : AdoNetAppenderParameter
    {
        public override void FormatValue(IDbCommand command, LoggingEvent loggingEvent)
        {
            //  original message ==     $"{UserUID}~{UserName}~{Type}~{Operation}~{RecordSummery}~{RecordUID}~{OwnerSiteUID}~{IsSuccess}";
            string[] splittedMessage = loggingEvent.RenderedMessage.Split('~');
            Guid ownerSiteUid = Guid.Empty;

            if (splittedMessage.Length > 1 && splittedMessage.Length > 6)
            {
                ownerSiteUid = Guid.Parse(splittedMessage[6]);
            }

            ((IDbDataParameter)command.Parameters[ParameterName]).Value = ownerSiteUid;
        }
    }
}
