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

        if (messageArray.Length > 4)
        {
            // The guard checks for more than four fields, so the fifth field is present
            // here.
            value = System.Uri.UnescapeDataString(messageArray[4]);
        }

        ((IDbDataParameter)command.Parameters[ParameterName]).Value = value;
    }

    #endregion

}
