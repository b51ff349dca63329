// The Verbose level of log4net's ILog, which the interface does not offer.
using System;
using log4net;
using log4net.Core;

namespace RALNONO.Common.Extention
{
    public static class LogExtensions
    {
        /// <summary>Writes the message at log4net's Verbose level.</summary>
        public static void Verbose(this ILog logger, object message, Exception exception = null)
        {
            logger.Logger.Log(typeof(LogExtensions), Level.Verbose, message, exception);
        }
    }
}
