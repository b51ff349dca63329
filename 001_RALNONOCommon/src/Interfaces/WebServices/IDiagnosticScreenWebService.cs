/*
 * Declares the WCF contract behind the diagnostic window. The ServiceKnownType list tells WCF
 * which concrete types may appear in messages, such as the extended reader, input and output infos
 * and FullControllerInfo, so they can be serialized and deserialized. Most queries return
 * dictionaries keyed by the Guid of each device. GetInputTotalDataAsync and GetRelayTotalDataAsync
 * return void and take a session UID, so their results cannot come back through the call itself.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.ExtentedEntities;
using RALNONO.Common.Entities;

#endregion

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// Этот интерфейс предназначен для классов, которые обслуживают окно диагностики
    /// в АРМ-клиенте.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(ExtendedReaderInfo))]
    [ServiceKnownType(typeof(ExtendedInputInfo))]
    [ServiceKnownType(typeof(ExtendedOutputInfo))]
    [ServiceKnownType(typeof(FullControllerInfo))]
    [ServiceKnownType(typeof(LiteControllerInfo))]
    [ServiceKnownType(typeof(Controller))]
    [ServiceKnownType(typeof(FromTotal))]
    [ServiceKnownType(typeof(Network))]
    public interface IDiagnosticScreenWebService
    {
        /// <summary>
        /// The caller passes its previous FullControllerInfo back in together with a session UID,
        /// so the service receives the last known state along with the request.
        /// </summary>
        [OperationContract]
        FullControllerInfo GetFullControllerInfo(Guid sessionUID, Guid controllerUID, FullControllerInfo oldFullInfo);

        /// <summary>
        /// Takes Input entities, while GetRelayStatus below takes only output UIDs and
        /// GetAllInputStatuses takes no argument.
        /// </summary>
        [OperationContract]
        Dictionary<Guid, DigitalInputStatus> GetInputStatus(IEnumerable<Input> inputs);

        [OperationContract]
        Dictionary<Guid, string> GetFirmwares(IEnumerable<Guid> controllers);

        [OperationContract]
        Dictionary<Guid, long> GetPhysicalOccupancyOfCardsInControllers(IEnumerable<Controller> controllers);

        /// <summary>
        /// Void counterpart of GetInputTotalData, with the same includeParents flag defaulting to
        /// false. It adds a session UID and returns nothing to the caller.
        /// </summary>
        [OperationContract]
        void GetInputTotalDataAsync(Guid sessionUID, IEnumerable<Input> inputs, bool includeParents = false);

        [OperationContract]
        Dictionary<Guid, ExtendedReaderInfo> GetTotalReaderData(IEnumerable<Reader> readers);

        [OperationContract]
        Dictionary<Guid, ExtendedInputInfo> GetInputTotalData(IEnumerable<Input> inputs, bool includeParents = false);

        [OperationContract]
        Dictionary<Guid, ExtendedOutputInfo> GetTotalRelayData(IEnumerable<Output> relays);

        [OperationContract]
        void GetRelayTotalDataAsync(Guid sessionUID, IEnumerable<Output> outputs);

        [OperationContract]
        Dictionary<Guid, ExtendedInputInfo> GetExtendedInputs(IEnumerable<Guid> inputsUids);

        [OperationContract]
        Dictionary<Guid, ExtendedReaderInfo> GetExtendedReaders(IEnumerable<Guid> readerUids);

        [OperationContract]
        Dictionary<Guid, ExtendedOutputInfo> GetExtendedOutputs(IEnumerable<Guid> outputUids);

        [OperationContract]
        Dictionary<Guid, DigitalOutputStatus> GetRelayStatus(IEnumerable<Guid> outputUIDs);

        [OperationContract]
        Dictionary<Guid, DigitalInputStatus> GetAllInputStatuses();

        [OperationContract]
        int GetPlannedCardCount(Guid controllerUID);

        [OperationContract]
        int GetPlannedCardholdersCount(Guid controllerUid);
    }
}
