/*
 * Fills a log4net ADO.NET appender parameter with the eighth tilde-separated field of the rendered
 * audit message (the owner site name), percent-unescaped. Shorter messages give an empty string.
 */
using System.Data;

using log4net.Appender;
using log4net.Core;

namespace RALNONO.Common.Audit;

public class OwnerSiteNameAuditParameter : AdoNetAppenderParameter
{
    #region Public members

    public override void FormatValue(IDbCommand command, LoggingEvent loggingEvent)
    {
        string[] messageArray = loggingEvent.RenderedMessage.Split('~');
        string value = string.Empty;

        if (messageArray.Length > 1 && messageArray.Length > 7)
        {
            value = System.Uri.UnescapeDataString(messageArray[7]);
        }

        ((IDbDataParameter)command.Parameters[ParameterName]).Value = value;
    }

    #endregion

}
