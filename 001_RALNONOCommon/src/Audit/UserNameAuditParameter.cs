/*
 * Writes the second '~'-separated field of the rendered message, the user name, into the command
 * parameter named by ParameterName; a message with no '~' gives an empty string.
 */
using System.Data;
using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Audit
{
    public class UserNameAuditParameter : AdoNetAppenderParameter
    {
        public override void FormatValue(IDbCommand command, LoggingEvent loggingEvent)
        {
            //  original message ==  $"{UserUID}~{UserName}~{Type}~{Operation}~{RecordSummery}~{RecordUID}~{OwnerSiteUID}~{IsSuccess}";
            string[] splittedMessage = loggingEvent.RenderedMessage.Split('~');
            string name = string.Empty;

            if (splittedMessage != null && splittedMessage.Length > 1)
            {
                name = splittedMessage[1];
            }

            ((IDbDataParameter)command.Parameters[ParameterName]).Value = name;
        }
    }
}
