using System.Data;

using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Audit;

public class DataAuditParameter : AdoNetAppenderParameter
{
    #region Public members

    public override void FormatValue(IDbCommand command, LoggingEvent loggingEvent)
    {
        string[] messageArray = loggingEvent.RenderedMessage.Split('~');
        string value = string.Empty;

        if (messageArray.Length > 2)
        {
            // The guard only checks for more than two fields, so a message with three or four
            // fields throws here.
            value = System.Uri.UnescapeDataString(messageArray[4]);
        }

        ((IDbDataParameter)command.Parameters[ParameterName]).Value = value;
    }

    #endregion

}
