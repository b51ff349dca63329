/*
 * Writes the third '~'-separated field of the rendered message, the record type, into the command
 * parameter named by ParameterName; messages with two or fewer fields give an empty string.
 */
using System.Data;
using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Audit
{
    public class TypeAuditParameter : AdoNetAppenderParameter
    {
        public override void FormatValue(IDbCommand command, LoggingEvent loggingEvent)
        {
            //  original message ==  $"{UserUID}~{UserName}~{Type}~{Operation}~{RecordSummery}~{RecordUID}~{OwnerSiteUID}~{IsSuccess}";
            string[] splittedMessage = loggingEvent.RenderedMessage.Split('~');
            string type = string.Empty;

            if (splittedMessage != null && splittedMessage.Length > 2)
            {
                type = splittedMessage[2];
            }

            ((IDbDataParameter)command.Parameters[ParameterName]).Value = type;
        }
    }
}
