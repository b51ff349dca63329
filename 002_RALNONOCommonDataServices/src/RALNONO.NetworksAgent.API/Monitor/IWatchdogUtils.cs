// Stand-in for the watchdog service's contract (a host not rebuilt here): the members the server calls.
using System;
using System.ServiceModel;
using RALNONO.Common.Helpers;

namespace RALNONO.NetworksAgent.API.Monitor
{
    [ServiceContract]
    public interface IWatchdogUtils
    {
        [OperationContract] void RestoreDatabaseOperation(string installDataDirectory, string fileName, bool isJournal, ServerConnectionInfo databaseInfo, Guid userUID, string userName, string firstName, string lastName);
        [OperationContract] void UpdateMaintenanceRestartServices(bool restart, TimeSpan time);
    }
}
