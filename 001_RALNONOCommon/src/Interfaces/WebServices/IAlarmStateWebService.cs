/*
 * WCF contract for alarm handling. It covers acknowledging and confirming alarms either by alarm
 * UID or by input UID, singly or all at once. It also reads alarm states, counts and full alarm
 * info. The caller supplies the user UID and the DateTime for each action.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.ExtentedEntities;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IAlarmStateWebService
    {
        [OperationContract]
        ServiceResponse AcknowledgeAlarm(Guid alarmUID, Guid userUID, DateTime dateTime, Input input = null); //Input can br null

        /// <summary>
        /// The ForInput variants take an input UID where the plain variants take an alarm UID.
        /// </summary>
        [OperationContract]
        ServiceResponse AcknowledgeAlarmForInput(Guid inputUID, Guid userUID, DateTime dateTime);

        [OperationContract]
        ServiceResponse ConfirmAlarm(Guid alarmUID, Guid userUID, string description, DateTime dateTime);
        [OperationContract]
        ServiceResponse ConfirmAlarmForInput(Guid inputUID, Guid userUID, string description, DateTime dateTime);


        /// <summary>
        /// Returns nothing, unlike AcknowledgeAll below, which returns a ServiceResponse.
        /// </summary>
        [OperationContract]
        void ConfirmAll(Guid userUID, DateTime dateTime);        

        [OperationContract]
        AlarmState GetAlarmStateFromInput(Guid inputUID);

        /// <summary>
        /// Each tuple pairs a Guid with an AlarmStateForInput value.
        /// </summary>
        [OperationContract]
        IEnumerable<Tuple<Guid, AlarmStateForInput>> GetAlarmStatesForInputs(IEnumerable<Guid> inputUIDs);

        [OperationContract]
        IEnumerable<FullAlarmInfo> GetAllFullAlarmInfo();

        /// <summary>
        /// Despite the name, returns an AlarmState. GetAlarmInfo further down returns a
        /// FullAlarmInfo.
        /// </summary>
        [OperationContract]
        AlarmState GetFullAlarmInfo(Guid uid);

        [OperationContract]
        bool IsAlarmInputStillOpen(Guid alarmUID);

        [OperationContract]
        ServiceResponse AcknowledgeAll(Guid userUID, DateTime dateTime);

        [OperationContract]
        FullAlarmInfo GetAlarmInfo(Guid alarmUID);

        [OperationContract]
        int GetAlarmCount();

        [OperationContract]
        bool IsAllAlarmsOwnedByCurrentUser();
    }
}
