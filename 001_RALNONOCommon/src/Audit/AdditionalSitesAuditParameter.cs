/*
 * Fills a log4net ADO.NET appender parameter with the ninth tilde-separated field of the rendered
 * audit message (the additional site UIDs), percent-unescaped. Shorter messages give an empty
 * string.
 */
using System.Data;

using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Audit;

public class AdditionalSitesAuditParameter : AdoNetAppenderParameter
{
    #region Public members

    public override void FormatValue(IDbCommand command, LoggingEvent loggingEvent)
    {
        string[] messageArray = loggingEvent.RenderedMessage.Split('~');
        string value = string.Empty;

        if (messageArray.Length > 1 && messageArray.Length > 8)
        {
            value = System.Uri.UnescapeDataString(messageArray[8]);
        }

        ((IDbDataParameter)command.Parameters[ParameterName]).Value = value;
    }

    #endregion

}
