/*
 * Declares the WCF service contract for controllers, on top of the members inherited from
 * IBaseWebService<Controller> and the delete-completion method from ICompleteDeleteOperation.
 * Controllers and their child inputs, outputs, readers and groups are addressed by Guid, and many
 * operations that change or activate controllers report back through a ServiceResponse. Several
 * operations come in pairs that take either whole Controller entities or only their UIDs, so a
 * caller can use whichever it already holds. CanAddNewElement and CanMakeInitialize take a
 * ServiceResponse as input, so the same response object can be passed through successive checks.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.Structs;
using RALNONO.Common.Entities;

#endregion

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// Інтерфейс методів для контролерів.
    /// </summary>
    [ServiceContract]
    public interface IControllerWebService : ICompleteDeleteOperation, IBaseWebService<Controller>
    {
        /// <summary>
        /// The two flags apply to the whole call, not to each component. ActivateControllers below
        /// takes the same flags with plain controller UIDs instead of typed component IDs.
        /// </summary>
        [OperationContract]
        ServiceResponse ActivateComponents(List<SerializableTypeId> components, bool initialize, bool getPastEvents);

        [OperationContract]
        ServiceResponse ActivateControllers(Guid[] controllers, bool initialize, bool getPastEvents);

        [OperationContract]
        void ActivateNeverActivated();

        /// <summary>
        /// Receives a ServiceResponse and also returns one, so a caller can pass in the response it
        /// is already filling and continue with the returned object.
        /// </summary>
        [OperationContract]
        ServiceResponse CanAddNewElement(Guid parentUID, ServiceResponse response);

        /// <summary>
        /// response is a ref parameter, so WCF sends it to the service and returns the possibly
        /// modified object to the caller along with the GUID sequence.
        /// </summary>
        [OperationContract]
        IEnumerable<Guid> CanMakeInitialize(IEnumerable<Guid> controllersUIDs, ref ServiceResponse response);

        [OperationContract]
        bool CheckAllConnectionInDatabase();

        [OperationContract]
        void CheckConnection(Guid[] controllerUIDs);

        [OperationContract]
        IEnumerable<Guid> CheckControllersBeforeActivation(IEnumerable<Guid> controllerUIDs);

        [OperationContract]
        void CheckServers(bool forceCheck = false);

        /// <summary>
        /// clearControllers is a single flag for the whole array of controllers being deactivated.
        /// </summary>
        [OperationContract]
        ServiceResponse DeactivateControllers(Guid[] controllers, bool clearControllers);

        /// <summary>
        /// Takes full Controller entities; DeleteControllersByUid below accepts only their UIDs.
        /// </summary>
        [OperationContract]
        ServiceResponse DeleteControllers(IEnumerable<Controller> controllers);

        [OperationContract]
        ServiceResponse DeleteControllersByUid(IEnumerable<Guid> controllersUids);

        /// <summary>Deletes, on behalf of the named service, an entity that a controller holds (a slave reader).</summary>
        ServiceResponse DeleteEntity(string serviceName, Reader reader);

        [OperationContract]
        void DetectAndDeactivateWrongTypeControllers(IEnumerable<Controller> controllers, string workstationName = "");

        [OperationContract]
        void DownloadInputsForController(Guid uid);

        [OperationContract]
        void DownloadLocalReflexesForController(Guid uid);

        [OperationContract]
        void DownloadOutputsForController(Guid uid);

        [OperationContract]
        void DownloadReadersForController(Guid uid);

        [OperationContract]
        ServiceResponse DownloadScriptToControllers(IEnumerable<Guid> controllerUIDs, string script);

        /// <summary>
        /// Takes entities, while InitializeControllersByUid takes UIDs; both carry the
        /// clearCardholderTable flag, and fromReconnection defaults to false when omitted.
        /// </summary>
        [OperationContract]
        ServiceResponse FullInitializeControllers(IEnumerable<Controller> controllers, bool clearCardholderTable, bool fromReconnection = false);

        /// <summary>
        /// The result is a short, so zone numbers inside a controller fit the Int16 range.
        /// </summary>
        [OperationContract]
        short GetAlarmZoneNumberInsideController(Guid controllerUID, Guid alarmZoneUID);

        [OperationContract]
        IEnumerable<ThinController> GetControllersAndNetwork(Guid networkUid);

        [OperationContract]
        IEnumerable<ThinController> GetControllersForNetwork(Guid networkUid);

        [OperationContract]
        List<Guid> GetControllersIds(List<SerializableTypeId> components);

        [OperationContract]
        IEnumerable<Controller> GetControllersWithPendings();

        [OperationContract]
        Dictionary<Guid, string> GetFirmware(IEnumerable<Guid> controllerUIDs);

        /// <summary>
        /// The address is a short and is looked up per network UID, not per controller.
        /// </summary>
        [OperationContract]
        short GetNextAvailableAddress(Guid networkUID);

        /// <summary>
        /// Each tuple pairs a string with the ControllerStatus of a controller that is not yet
        /// activated.
        /// </summary>
        [OperationContract]
        IEnumerable<Tuple<string, ControllerStatus>> GetNotActivatedControllers();

        [OperationContract]
        IEnumerable<string> GetNotConnectedControllerNames();

        [OperationContract]
        int GetNotConnectedControllerNumber();

        [OperationContract]
        ThinController GetThinController(Guid controllerUID);

        [OperationContract]
        ServiceResponse InitializeControllersByUid(IEnumerable<Guid> controllersUids, bool clearCardholderTable);

        [OperationContract]
        ServiceResponse InsertControllers(IEnumerable<Controller> controllers);

        [OperationContract]
        bool PingMe();

        [OperationContract]
        void RefreshAllIndications();

        [OperationContract]
        void RefreshControllerConnectivity(IEnumerable<Guid> controllerUIDs);

        [OperationContract]
        void RefreshControllerInfoForChildren(IEnumerable<Guid> controllerUIDs);

        /// <summary>
        /// Takes four separate UID sequences, one each for inputs, outputs, readers and
        /// gxGroupUIDs. RefreshControllerInfoForChildren above takes controller UIDs instead.
        /// </summary>
        [OperationContract]
        void RefreshControllerInfoFromChildren(IEnumerable<Guid> inputUIDs, IEnumerable<Guid> outputUIDs, IEnumerable<Guid> readerUIDs, IEnumerable<Guid> gxGroupUIDs);

        /// <summary>
        /// Both flags must be supplied on every call, because neither has a default.
        /// </summary>
        [OperationContract]
        void RefreshControllers(bool alsoConnected, bool forceUpdateNM);

        [OperationContract]
        void RefreshIoInfoForControllers(IEnumerable<Guid> controllerUIDs);

        [OperationContract]
        void SendSimulatedTransaction(Guid controllerUID, int txNumber);

        [OperationContract]
        void UnlockControllers(IEnumerable<Guid> controllerUIDs);

        [OperationContract]
        void UpdateActivationStatus();

        /// <summary>
        /// suffixes travel as a separate list next to the controllers and the propagateNameChanges
        /// flag.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateControllers(IEnumerable<Controller> controllers, bool propagateNameChanges, IList<string> suffixes);

        [OperationContract]
        List<Controller> GetControllersWithNetworkAndSiteByUids(List<Guid> controllerUiDs);
        [OperationContract]
        List<Controller> GetControllersWithNetworkAndSiteByNetworkUID(Guid networkUid);

        /// <summary>
        /// Старт виконання задачі над контролерами та зразу передача задач в мережам
        /// </summary>
        /// <param name="jobs">Список задач</param>
        /// <param name="type">Тип задачі - загрузка, ініціалізація, фул ініціалзація</param>
        /// <param name="controllers">Список контролерів, які передаються в задачу</param>
        /// <param name="param1">Додатковий параметер, зараз використовується тільки для установки прошивок</param>
        /// <param name="callbackFunctionIfNoNM">Загрузка визначеного типа</param>
        [OperationContract]
        bool StartTaskForEntitiesAndSendJobs(IEnumerable<Job> jobs, ActionTaskType type, IEnumerable<Controller> controllers, string param1 = "", Func<Guid, IEnumerable<IEntityWithName>, ActionTaskType, int> callbackFunctionIfNoNM = null);

        [OperationContract]
        void ReloadNetworks();

        [OperationContract]
        List<ItemId> GetAllGalaxyItemIDs();

        /// <summary>
        /// groupNumber is nullable, so a caller may send no group number at all.
        /// </summary>
        [OperationContract]
        List<int> GetAvailableGroupNumbers(Guid galaxyUID, int? groupNumber);
        [OperationContract]
        List<ThinController> GetThinControllersForUIDs(IEnumerable<Guid> uiDs);
        /// <summary>
        /// Combines one controller UID with a search term and a displayRoot flag, unlike
        /// GetThinController above, which takes only the UID.
        /// </summary>
        [OperationContract]
        ThinController GetThinControllerForUser(Guid controllerUID, string searchTerm, bool displayRoot);
    }
}
