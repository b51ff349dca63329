using System.Data;

using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Audit;

public class AdditionalSitesNamesAuditParameter : AdoNetAppenderParameter
{
    #region Public members

    public override void FormatValue(IDbCommand command, LoggingEvent loggingEvent)
    {
        string[] messageArray = loggingEvent.RenderedMessage.Split('~');
        string value = string.Empty;

        if (messageArray.Length > 1 && messageArray.Length > 9)
        {
            // The guard requires ten fields, since index 9 needs ten, so a shorter message
            // leaves the value empty.
            value = System.Uri.UnescapeDataString(messageArray[9]);
        }

        ((IDbDataParameter)command.Parameters[ParameterName]).Value = value;
    }

    #endregion

}
