/*
 * A log4net database appender parameter that splits the rendered message on '~' and writes its
 * fourth field, the operation, into the command parameter named by ParameterName; three or fewer
 * fields give an empty string.
 */
using System;
using System.Data;
using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Audit
{
    public class OperationTypeAuditParameter : AdoNetAppenderParameter
    {
        public override void FormatValue(IDbCommand command, LoggingEvent loggingEvent)
        {
            //  original message ==  $"{UserUID}~{UserName}~{Type}~{Operation}~{RecordSummery}~{RecordUID}~{OwnerSiteUID}~{IsSuccess}";
            string[] splittedMessage = loggingEvent.RenderedMessage.Split('~');
            string operationType = string.Empty;

            if (splittedMessage.Length > 3)
            {
                operationType = splittedMessage[3];
            }

            ((IDbDataParameter)command.Parameters[ParameterName]).Value = operationType;
        }
    }
}
