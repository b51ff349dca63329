/*
 * Writes the first '~'-separated field of the rendered message, parsed as a Guid, into the
 * parameter. A message with no '~' gives Guid.Empty; otherwise a first field that is not a Guid
 * makes Guid.Parse throw.
 */
using System;
using System.Data;
using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Audit
{
    public class UserIdAuditParameter : AdoNetAppenderParameter
    {
        public override void FormatValue(IDbCommand command, LoggingEvent loggingEvent)
        {
            //  original message ==  $"{UserUID}~{UserName}~{Type}~{Operation}~{RecordSummery}~{RecordUID}~{OwnerSiteUID}~{IsSuccess}";
            string[] splittedMessage = loggingEvent.RenderedMessage.Split('~');
            Guid UID = Guid.Empty;

            if (splittedMessage.Length > 1)
            {
                UID = Guid.Parse(splittedMessage[0]);
            }

            ((IDbDataParameter)command.Parameters[ParameterName]).Value = UID;
        }
    }
}
