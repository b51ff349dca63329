// A plain stand-in of the RALNONO server's web services for the Server API's Bridge: each operation logs its call and answers as a successful call would; the cardholder and scheduled-entity inserts and the cardholder's update and read go to the API's database.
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
    /// <summary>
    /// Writes and commands answer a successful ServiceResponse; InsertCardholders, UpdateCardholder
    /// and the inserts of scheduled MAGs and scheduled additional readers first write their rows to
    /// the API's database, and GetCardholderById answers from those rows, as the real server does;
    /// other reads of the server's database answer empty; the licence answers no feature and no limit.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RalnonoServices : ICardholderWebService, ICardWebService, IControllerWebService, ICustomizedFieldWebService,
        IDiagnosticWebService, IDiagnosticScreenWebService, IAlarmZoneWebService, IAlarmStateWebService, IInputWebService,
        IScheduledAdditionalReaderWebService, IScheduledMagWebService, ISiteWebService, ISoftwareWebService,
        IManualEventWebService, ILicenseService
    {
        private static ServiceResponse Answer()
        {
            return new ServiceResponse();
        }

        #region ICardholderWebService

        public ServiceResponse InsertCardholders(List<Cardholder> cardholders)
        {
            CallLog.Write(nameof(cardholders), cardholders);
            Database.WriteCardholders(cardholders);
            return Answer();
        }

        public ServiceResponse ArchiveCardholders(List<Guid> select)
        {
            CallLog.Write(nameof(select), select);
            return Answer();
        }

        public ServiceResponse RemoveAndDeleteCardholders(List<Guid> cardholdersToDeleteUIDs, List<Tuple<Guid, Guid>> cardholdersAndCardsUIDs, CardholderDeleteMode deleteMode)
        {
            CallLog.Write(nameof(cardholdersToDeleteUIDs), cardholdersToDeleteUIDs, nameof(cardholdersAndCardsUIDs), cardholdersAndCardsUIDs, nameof(deleteMode), deleteMode);
            return Answer();
        }

        public Cardholder GetCardholderById(Guid uid)
        {
            CallLog.Write(nameof(uid), uid);
            return Database.ReadCardholder(uid);
        }

        public ServiceResponse UpdateCardholder(Guid uid, Cardholder cardholder, bool forceDownload)
        {
            CallLog.Write(nameof(uid), uid, nameof(cardholder), cardholder, nameof(forceDownload), forceDownload);
            Database.WriteCardholders(new[] { cardholder });
            return Answer();
        }

        #endregion

        #region ICardWebService

        public ServiceResponse InsertCards(Card[] entities)
        {
            CallLog.Write(nameof(entities), entities);
            return Answer();
        }

        public ServiceResponse DeleteCards(Card[] entities)
        {
            CallLog.Write(nameof(entities), entities);
            return Answer();
        }

        public ServiceResponse UpdateOneCardForAPI(Card card)
        {
            CallLog.Write(nameof(card), card);
            return Answer();
        }

        #endregion

        #region IControllerWebService

        public ServiceResponse InitializeControllersByUid(Guid[] controllersUids, bool clearCardholderTable)
        {
            CallLog.Write(nameof(controllersUids), controllersUids, nameof(clearCardholderTable), clearCardholderTable);
            return Answer();
        }

        #endregion

        #region ICustomizedFieldWebService

        public ServiceResponse UpdateCustomizedFields(CustomizedField[] entities)
        {
            CallLog.Write(nameof(entities), entities);
            return Answer();
        }

        public bool DeleteCustomizedField(CustomizedField cf)
        {
            CallLog.Write(nameof(cf), cf);
            return true;
        }

        #endregion

        #region IDiagnosticWebService

        public ServiceResponse SendRelaysActionsFromUIDs(Guid[] uids, RelayControlType relayControlType, int time, bool separateRelaysInMessage)
        {
            CallLog.Write(nameof(uids), uids, nameof(relayControlType), relayControlType, nameof(time), time, nameof(separateRelaysInMessage), separateRelaysInMessage);
            return Answer();
        }

        public ServiceResponse SendFreeCommand(Controller[] controllers, string hexaString)
        {
            CallLog.Write(nameof(controllers), controllers, nameof(hexaString), hexaString);
            return Answer();
        }

        public ServiceResponse ActivateAllRelays(RelayControlType relayActionType, int delay, Guid ownerSiteUID)
        {
            CallLog.Write(nameof(relayActionType), relayActionType, nameof(delay), delay, nameof(ownerSiteUID), ownerSiteUID);
            return Answer();
        }

        #endregion

        #region IDiagnosticScreenWebService

        public Dictionary<Guid, DigitalOutputStatus> GetRelayStatus(Guid[] outputUIDs)
        {
            CallLog.Write(nameof(outputUIDs), outputUIDs);
            return new Dictionary<Guid, DigitalOutputStatus>();
        }

        public Dictionary<Guid, DigitalInputStatus> GetAllInputStatuses()
        {
            CallLog.Write();
            return new Dictionary<Guid, DigitalInputStatus>();
        }

        public Dictionary<Guid, DigitalInputStatus> GetInputStatus(Input[] inputs)
        {
            CallLog.Write(nameof(inputs), inputs);
            return new Dictionary<Guid, DigitalInputStatus>();
        }

        #endregion

        #region IAlarmZoneWebService

        public ServiceResponse AcknowledgeAlarmZone(Guid alarmZoneUID)
        {
            CallLog.Write(nameof(alarmZoneUID), alarmZoneUID);
            return Answer();
        }

        public ServiceResponse ArmDisarmAlarmZones(Guid[] alarmZoneUIDs, AlarmZoneActionType alarmZoneActionType, Guid userUID, short minuteDuration, short secondDuration)
        {
            CallLog.Write(nameof(alarmZoneUIDs), alarmZoneUIDs, nameof(alarmZoneActionType), alarmZoneActionType, nameof(userUID), userUID,
                nameof(minuteDuration), minuteDuration, nameof(secondDuration), secondDuration);
            return Answer();
        }

        public ServiceResponse ReturnToWeeklyProgram(Guid userUID, Guid[] alarmZoneUIDs)
        {
            CallLog.Write(nameof(userUID), userUID, nameof(alarmZoneUIDs), alarmZoneUIDs);
            return Answer();
        }

        #endregion

        #region IAlarmStateWebService

        public ServiceResponse AcknowledgeAlarmForInput(Guid inputUID, Guid userUID, DateTime dateTime)
        {
            CallLog.Write(nameof(inputUID), inputUID, nameof(userUID), userUID, nameof(dateTime), dateTime);
            return Answer();
        }

        public ServiceResponse ConfirmAlarmForInput(Guid inputUID, Guid userUID, string description, DateTime dateTime)
        {
            CallLog.Write(nameof(inputUID), inputUID, nameof(userUID), userUID, nameof(description), description, nameof(dateTime), dateTime);
            return Answer();
        }

        public void ConfirmAll(Guid userUID, DateTime dateTime)
        {
            CallLog.Write(nameof(userUID), userUID, nameof(dateTime), dateTime);
        }

        public ServiceResponse AcknowledgeAll(Guid userUID, DateTime dateTime)
        {
            CallLog.Write(nameof(userUID), userUID, nameof(dateTime), dateTime);
            return Answer();
        }

        #endregion

        #region IInputWebService

        public ServiceResponse BypassInput(Guid inputUID, bool bypass)
        {
            CallLog.Write(nameof(inputUID), inputUID, nameof(bypass), bypass);
            return Answer();
        }

        #endregion

        #region IScheduledAdditionalReaderWebService

        public ServiceResponse InsertScheduledAdditionalReadersFromApi(ScheduledAdditionalReader[] additionalReaders, bool forceDownload)
        {
            CallLog.Write(nameof(additionalReaders), additionalReaders, nameof(forceDownload), forceDownload);
            Database.WriteEach("ScheduledAdditionalReaders", additionalReaders);
            return Answer();
        }

        public ServiceResponse UpdateScheduledAdditionalReadersFromApi(ScheduledAdditionalReader[] additionalReaders, bool forceDownload)
        {
            CallLog.Write(nameof(additionalReaders), additionalReaders, nameof(forceDownload), forceDownload);
            return Answer();
        }

        public ServiceResponse DeleteScheduledAdditionalReadersFromApi(ScheduledAdditionalReader[] additionalReaders)
        {
            CallLog.Write(nameof(additionalReaders), additionalReaders);
            return Answer();
        }

        #endregion

        #region IScheduledMagWebService

        public ServiceResponse InsertScheduledMagsFromApi(ScheduledMAG[] additionalMags, bool forceDownload)
        {
            CallLog.Write(nameof(additionalMags), additionalMags, nameof(forceDownload), forceDownload);
            Database.WriteEach("ScheduledMags", additionalMags);
            return Answer();
        }

        public ServiceResponse UpdateScheduledMagsFromApi(ScheduledMAG[] additionalMags, bool forceDownload)
        {
            CallLog.Write(nameof(additionalMags), additionalMags, nameof(forceDownload), forceDownload);
            return Answer();
        }

        public ServiceResponse DeleteScheduledMagsFromApi(ScheduledMAG[] scheduledMags)
        {
            CallLog.Write(nameof(scheduledMags), scheduledMags);
            return Answer();
        }

        #endregion

        #region ISiteWebService

        public void StartAllPolling(Guid siteUID)
        {
            CallLog.Write(nameof(siteUID), siteUID);
        }

        public void StopAllPolling(Guid siteUID)
        {
            CallLog.Write(nameof(siteUID), siteUID);
        }

        #endregion

        #region ISoftwareWebService

        public string[] GetWorkstations()
        {
            CallLog.Write();
            return new string[0];
        }

        public ServiceResponse ExecuteGuiOperation(GuiOperationType operationsType, string[] workstations, GuiOperationData operationData)
        {
            CallLog.Write(nameof(operationsType), operationsType, nameof(workstations), workstations, nameof(operationData), operationData);
            return Answer();
        }

        public Dictionary<string, byte> GetAllAvailableSoundsCodes()
        {
            CallLog.Write();
            return new Dictionary<string, byte>();
        }

        public ServiceResponse AddGeneralEvent(string logData, int eventType)
        {
            CallLog.Write(nameof(logData), logData, nameof(eventType), eventType);
            return Answer();
        }

        public Dictionary<string, object> GetOptionsValues(string[] keys)
        {
            CallLog.Write(nameof(keys), keys);
            return new Dictionary<string, object>();
        }

        #endregion

        #region IManualEventWebService

        public void FireManualEvent(Guid UID)
        {
            CallLog.Write(nameof(UID), UID);
        }

        #endregion

        #region ILicenseService

        // The licence always refuses: no feature, no limit.
        public Dictionary<string, string> GetFeatureLimitAndState(string feature)
        {
            CallLog.Write(nameof(feature), feature);
            return new Dictionary<string, string>();
        }

        #endregion
    }
}
