/*
 * Declares the WCF service contract for system-wide control. It covers adding and removing typed
 * system operation locks, database and journal backup and restore, polling, active and NM state
 * checks, and server sanity checks from clients. It also handles start-up and shutdown notices,
 * unlocking, running SQL scripts and auditing. Two members, CheckNM and GetMagBlockingList, have
 * no [OperationContract] and are reachable only in-process.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Enums.LogEvents;
using RALNONO.Common.Collective.Services;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface ISystemWebService
    {
        /// <summary>
        /// Paired with RemoveSystemOperation; both key the operation by a Type and a UID, so a
        /// caller passes the same pair to release it.
        /// </summary>
        [OperationContract]
        void AddSystemOperation(Type lockType, Guid uid);

        /// <summary>
        /// beforeRestore defaults to false; BackupJournal has the same signature for the journal.
        /// </summary>
        [OperationContract]
        void BackupDatabase(LogEventGeneralSubType operationType, Guid uid, string name, Guid cardholderUID, bool beforeRestore = false);

        [OperationContract]
        void BackupJournal(LogEventGeneralSubType operationType, Guid uid, string name, Guid cardholderUID, bool beforeRestore = false);

        [OperationContract]
        void CheckAndManageAllStates();

        [OperationContract]
        bool CheckIsHardwarePrerequisitesFailed();

        /// <summary>
        /// forceCheck defaults to false at the call site.
        /// </summary>
        void CheckNM(bool forceCheck = false);

        [OperationContract]
        PollingStatusType CheckPollingState();

        [OperationContract]
        void ClearDatabaseAndRestart();

        [OperationContract]
        string GetBackupDirectory();

        [OperationContract]
        List<string> GetControllerNamesUnderInitialize();

        /// <summary>
        /// Returns an unnamed tuple: a string plus a dictionary mapping strings to a string and a
        /// string array, read by position.
        /// </summary>
        [OperationContract]
        Tuple<string, Dictionary<string, Tuple<string, string[]>>> GetFailedPrerequisitesAndMachineName();

        /// <summary>
        /// Returns a ConcurrentDictionary of Guid to DateTime, which can be read and changed from
        /// several threads without an outer lock.
        /// </summary>
        ConcurrentDictionary<Guid, DateTime> GetMagBlockingList();

        [OperationContract]
        bool IsCardGroupLocked();

        [OperationContract]
        bool IsNmConnected();

        [OperationContract]
        WaitingOperationType IsSystemOperationRunning();

        [OperationContract]
        void ManageActiveState(bool forceUpdate = false);

        [OperationContract]
        void ManagedExceptionIsDisplayed(bool isDisplayed);

        [OperationContract]
        void ManagePollingState();

        [OperationContract]
        void ManageStuckMagLocks();

        [OperationContract]
        void RemoveSystemOperation(Type lockType, Guid uid);

        /// <summary>
        /// isJournal chooses between the two targets that the backup methods also write, and the
        /// result comes back as a ServiceResponse.
        /// </summary>
        [OperationContract]
        ServiceResponse RestoreDatabaseOperation(string fileName, bool isJournal, Guid userUID, string userName, Guid cardholderUID);

        [OperationContract]
        void SanityClientArrived(Guid managerUID);

        [OperationContract]
        void SystemIsClosing();

        [OperationContract]
        void SystemIsGrowingUp();

        [OperationContract]
        void TestServerSanityFromListener(Guid managerUID, Guid sessionUID);

        [OperationContract]
        void UnlockAllMagSystemOperations();

        [OperationContract]
        void UnlockCardGroupOperation();

        [OperationContract]
        void UnlockEverything();

        /// <summary>
        /// isJournal and isStoredProcedure go with the raw script text; reflexName and reflexUID
        /// are passed as given.
        /// </summary>
        [OperationContract]
        void RunSqlScriptIntoDatabase(string reflexName, Guid reflexUID, bool isJournal, bool isStoredProcedure, string script);

        [OperationContract]
        void UnregisterClient(string clientName);

        /// <summary>
        /// The parameter named delete is typed AuditOperations, so any value of that enum can be
        /// passed in it.
        /// </summary>
        [OperationContract]
        void AuditLogicalView(int id, string name, AuditOperations delete, Guid userUID, string userName);

        [OperationContract]
        void PingNM();
    }
}
