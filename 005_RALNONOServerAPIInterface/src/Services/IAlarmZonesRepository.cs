/*
 * Asynchronous alarm-zone requests, each naming the target API_AlarmZone and completing with a
 * ResponseObject; all but acknowledge also take the acting user's Guid.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using System;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Interface.Services
{
    public interface IAlarmZonesRepository
    {
        Task<ResponseObject> AcknowledgeZoneAsync(API_AlarmZone alarmZone);

        /// <summary>
        /// Seconds and minutes arrive as separate short values, as they do for disarming, and
        /// combining them is left to implementers.
        /// </summary>
        Task<ResponseObject> ArmAlarmZoneAsync(Guid userUID, API_AlarmZone alarmZone, API_AlarmZoneArmType alarmZoneArmType, short periodInSeconds, short periodInMinutes);

        Task<ResponseObject> DisarmAlarmZoneAsync(Guid userUID, API_AlarmZone alarmZone, API_AlarmZoneDisarmType alarmZoneDisarmType, short periodForSeconds, short periodForMinutes);

        Task<ResponseObject> ReturnToWeeklyProgramAsync(Guid userUID, API_AlarmZone alarmZone);
    }
}
