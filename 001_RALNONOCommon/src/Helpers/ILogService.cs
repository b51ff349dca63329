/*
 * WCF contract receiving log4net events by logger name; calls are one-way, so senders wait for no
 * reply, and Level and LocationInfo are declared as known types.
 */
using System.ServiceModel;
using log4net.Core;

namespace RALNONO.Common.Helpers
{
    [ServiceContract]
    [ServiceKnownType(typeof(Level))]
    [ServiceKnownType(typeof(LocationInfo))]
    public interface ILogService
    {
        [OperationContract(IsOneWay = true)]
        void Log(string loggerName, LoggingEvent loggingEvent);
    }
}
