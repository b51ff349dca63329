using System;
using System.Data;

using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Audit;

public class IdAuditParameter : AdoNetAppenderParameter
{
    #region Public members

    public override void FormatValue(IDbCommand command, LoggingEvent loggingEvent)
    {
        string[] messageArray = loggingEvent.RenderedMessage.Split('~');
        Guid value = Guid.Empty;

        if (messageArray.Length > 5)
        {
            // Index 5 needs six fields, so the guard requires six. A message that is too short
            // keeps the empty GUID.
            value = Guid.Parse(messageArray[5]);
        }

        ((IDbDataParameter)command.Parameters[ParameterName]).Value = value;
    }

    #endregion

}
