/*
 * WCF contract for alarm zones, which are passed as InputGroup entities or identified by Guid.
 * Operations cover insert, update, delete with or without global reflexes, and arming or
 * disarming. Temporary operations can be cancelled, zones returned to their weekly program, and
 * status changes pushed in from controller events. Most commands return ServiceResponse. Zone
 * reads return InputGroup collections.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;


namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IAlarmZoneWebService : ILiteBaseWebService, IWithServiceResponse
    {
        [OperationContract]
        ServiceResponse DeleteAlarmZones(IEnumerable<Guid> alarmZoneUIDs);

        [OperationContract]
        ServiceResponse InsertAlarmZones(IEnumerable<InputGroup> alarmZones);

        /// <summary>
        /// forceDownload defaults to false for callers that use this interface directly.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateAlarmZones(IEnumerable<InputGroup> alarmZones, bool forceDownload = false);

        /// <summary>
        /// The two durations are short values defaulting to 0. The action type enum chooses arm,
        /// disarm or another action.
        /// </summary>
        [OperationContract]
        ServiceResponse ArmDisarmAlarmZones(IEnumerable<Guid> alarmZoneUIDs, AlarmZoneEnums.AlarmZoneActionType alarmZoneActionType, Guid userUID, short minuteDuration = 0, short secondDuration = 0);

        [OperationContract]
        ServiceResponse CancelTemporaryOperation(Guid userUID, IEnumerable<Guid> alarmZoneUIDs);

        /// <summary>
        /// Returns nothing, so the caller gets no ServiceResponse for this removal.
        /// </summary>
        [OperationContract]
        void RemoveInputsFromAlarmZone(IEnumerable<Guid> inputUIDs);

        [OperationContract]
        ServiceResponse ReturnToWeeklyProgram(Guid userUID, IEnumerable<Guid> alarmZoneUIDs);

        /// <summary>
        /// The delays here are bytes, not the shorts used by ArmDisarmAlarmZones. The reader name
        /// comes from the controller event.
        /// </summary>
        [OperationContract]
        void UpdateAlarmZoneStatusFromControllerEvent(IEnumerable<Guid> alarmZoneUIDs, string readerName, AlarmZoneEnums.AlarmZoneActionType alarmZoneActionType, byte delayMinutes = 0, byte delaySeconds = 0);

        /// <summary>
        /// Takes a whole zone entity and answers with a ServiceResponse rather than a typed list of
        /// inputs.
        /// </summary>
        [OperationContract]
        ServiceResponse GetAllowedInputsForAlarmZone(InputGroup alarmZone);

        /// <summary>
        /// A separate delete from DeleteAlarmZones that also takes the zones' global reflexes, as
        /// the GR in its name and in IsAnyGRConnectedToOtherAZs suggests.
        /// </summary>
        [OperationContract]
        ServiceResponse DeleteAlarmZonesWithGRs(IEnumerable<Guid> alarmZoneUIDs);

        [OperationContract]
        bool IsAnyGRConnectedToOtherAZs(Guid azUID);

        [OperationContract]
        InputGroup GetAlarmZone(Guid uid);

        [OperationContract]
        IList<Guid> GetAlarmZoneUIDsFromAction(Guid actionUID);

        [OperationContract]
        ServiceResponse AcknowledgeAlarmZone(Guid alarmZoneUID);

        [OperationContract]
        IEnumerable<InputGroup> GetAlarmZonesWithInputs(IEnumerable<Guid> alarmZoneUIDs);

        /// <summary>
        /// Returns a bare Guid with no input.
        /// </summary>
        [OperationContract]
        Guid PrepareWcfInfoForReflex();

        [OperationContract]
        List<InputGroup> GetAlarmZonesWithSharedForSite(Guid ownerSiteUID);

        /// <summary>
        /// Takes a List, whereas GetAlarmZonesWithInputs takes any sequence of UIDs.
        /// </summary>
        [OperationContract]
        IEnumerable<InputGroup> GetAlarmZonesByUIDs(List<Guid> azUiDs);
    }
}
