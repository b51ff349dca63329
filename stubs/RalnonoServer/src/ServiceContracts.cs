// A plain stand-in of the RALNONO server's web services for the Server API's Bridge: the contracts, with only the operations the Bridge calls.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Software;
using static RALNONO.Common.Collective.Enums.AlarmZoneEnums;
using static RALNONO.Common.Collective.Enums.CardEnums;

namespace RalnonoServer
{
    // Names, actions and parameter names are those of the Bridge's generated clients
    // (default namespace http://tempuri.org/, actions http://tempuri.org/<contract>/<operation>).

    [ServiceContract(Name = "ICardholderWebService")]
    public interface ICardholderWebService
    {
        [OperationContract]
        ServiceResponse InsertCardholders(List<Cardholder> cardholders);

        [OperationContract]
        ServiceResponse ArchiveCardholders(List<Guid> select);

        [OperationContract]
        ServiceResponse RemoveAndDeleteCardholders(List<Guid> cardholdersToDeleteUIDs, List<Tuple<Guid, Guid>> cardholdersAndCardsUIDs, CardholderDeleteMode deleteMode);

        [OperationContract]
        Cardholder GetCardholderById(Guid uid);

        [OperationContract]
        ServiceResponse UpdateCardholder(Guid uid, Cardholder cardholder, bool forceDownload);
    }

    [ServiceContract(Name = "ICardWebService")]
    public interface ICardWebService
    {
        [OperationContract]
        ServiceResponse InsertCards(Card[] entities);

        [OperationContract]
        ServiceResponse DeleteCards(Card[] entities);

        [OperationContract]
        ServiceResponse UpdateOneCardForAPI(Card card);
    }

    [ServiceContract(Name = "IControllerWebService")]
    public interface IControllerWebService
    {
        [OperationContract]
        ServiceResponse InitializeControllersByUid(Guid[] controllersUids, bool clearCardholderTable);
    }

    [ServiceContract(Name = "ICustomizedFieldWebService")]
    public interface ICustomizedFieldWebService
    {
        [OperationContract]
        ServiceResponse UpdateCustomizedFields(CustomizedField[] entities);

        [OperationContract]
        bool DeleteCustomizedField(CustomizedField cf);
    }

    [ServiceContract(Name = "IDiagnosticWebService")]
    public interface IDiagnosticWebService
    {
        [OperationContract]
        ServiceResponse SendRelaysActionsFromUIDs(Guid[] uids, RelayControlType relayControlType, int time, bool separateRelaysInMessage);

        [OperationContract]
        ServiceResponse SendFreeCommand(Controller[] controllers, string hexaString);

        [OperationContract]
        ServiceResponse ActivateAllRelays(RelayControlType relayActionType, int delay, Guid ownerSiteUID);
    }

    [ServiceContract(Name = "IDiagnosticScreenWebService")]
    public interface IDiagnosticScreenWebService
    {
        [OperationContract]
        Dictionary<Guid, DigitalOutputStatus> GetRelayStatus(Guid[] outputUIDs);

        [OperationContract]
        Dictionary<Guid, DigitalInputStatus> GetAllInputStatuses();

        [OperationContract]
        Dictionary<Guid, DigitalInputStatus> GetInputStatus(Input[] inputs);
    }

    [ServiceContract(Name = "IAlarmZoneWebService")]
    public interface IAlarmZoneWebService
    {
        [OperationContract]
        ServiceResponse AcknowledgeAlarmZone(Guid alarmZoneUID);

        [OperationContract]
        ServiceResponse ArmDisarmAlarmZones(Guid[] alarmZoneUIDs, AlarmZoneActionType alarmZoneActionType, Guid userUID, short minuteDuration, short secondDuration);

        [OperationContract]
        ServiceResponse ReturnToWeeklyProgram(Guid userUID, Guid[] alarmZoneUIDs);
    }

    [ServiceContract(Name = "IAlarmStateWebService")]
    public interface IAlarmStateWebService
    {
        [OperationContract]
        ServiceResponse AcknowledgeAlarmForInput(Guid inputUID, Guid userUID, DateTime dateTime);

        [OperationContract]
        ServiceResponse ConfirmAlarmForInput(Guid inputUID, Guid userUID, string description, DateTime dateTime);

        [OperationContract]
        void ConfirmAll(Guid userUID, DateTime dateTime);

        [OperationContract]
        ServiceResponse AcknowledgeAll(Guid userUID, DateTime dateTime);
    }

    [ServiceContract(Name = "IInputWebService")]
    public interface IInputWebService
    {
        [OperationContract]
        ServiceResponse BypassInput(Guid inputUID, bool bypass);
    }

    [ServiceContract(Name = "IScheduledAdditionalReaderWebService")]
    public interface IScheduledAdditionalReaderWebService
    {
        [OperationContract]
        ServiceResponse InsertScheduledAdditionalReadersFromApi(ScheduledAdditionalReader[] additionalReaders, bool forceDownload);

        [OperationContract]
        ServiceResponse UpdateScheduledAdditionalReadersFromApi(ScheduledAdditionalReader[] additionalReaders, bool forceDownload);

        [OperationContract]
        ServiceResponse DeleteScheduledAdditionalReadersFromApi(ScheduledAdditionalReader[] additionalReaders);
    }

    [ServiceContract(Name = "IScheduledMagWebService")]
    public interface IScheduledMagWebService
    {
        [OperationContract]
        ServiceResponse InsertScheduledMagsFromApi(ScheduledMAG[] additionalMags, bool forceDownload);

        [OperationContract]
        ServiceResponse UpdateScheduledMagsFromApi(ScheduledMAG[] additionalMags, bool forceDownload);

        [OperationContract]
        ServiceResponse DeleteScheduledMagsFromApi(ScheduledMAG[] scheduledMags);
    }

    [ServiceContract(Name = "ISiteWebService")]
    public interface ISiteWebService
    {
        [OperationContract]
        void StartAllPolling(Guid siteUID);

        [OperationContract]
        void StopAllPolling(Guid siteUID);
    }

    [ServiceContract(Name = "ISoftwareWebService")]
    public interface ISoftwareWebService
    {
        [OperationContract]
        string[] GetWorkstations();

        [OperationContract]
        ServiceResponse ExecuteGuiOperation(GuiOperationType operationsType, string[] workstations, GuiOperationData operationData);

        [OperationContract]
        Dictionary<string, byte> GetAllAvailableSoundsCodes();

        [OperationContract]
        ServiceResponse AddGeneralEvent(string logData, int eventType);

        [OperationContract]
        Dictionary<string, object> GetOptionsValues(string[] keys);
    }

    [ServiceContract(Name = "IManualEventWebService")]
    public interface IManualEventWebService
    {
        [OperationContract]
        void FireManualEvent(Guid UID);
    }

    [ServiceContract(Name = "ILicenseService")]
    public interface ILicenseService
    {
        [OperationContract]
        Dictionary<string, string> GetFeatureLimitAndState(string feature);
    }
}
