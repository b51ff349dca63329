/*
 * Input storage with Galaxy omit and physical state updates, each returning an int, deletion of
 * the inputs tied to an alarm zone and confirming all inputs at a given time.
 */
using System;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    using EntityInterfaces;

    public interface IInputRepository : IRepository<Input> {
        int UpdateOmitState(Guid inputUID, GalaxyEnums.GalaxyOmitState state);
        int UpdatePhysicalState(Guid inputUID, GalaxyEnums.GalaxyInsideState state);
        /// <summary>
        /// Sets both the physical and the omit state in one call in place of the two single-state
        /// updates.
        /// </summary>
        int UpdatePhysicalAnOmitState(Guid inputUID, GalaxyEnums.GalaxyInsideState openState, 
                                      GalaxyEnums.GalaxyOmitState omitState );
        void DeleteInputsConnectedToAlarmZone(Guid alarmZoneUID);
        void ConfirmAllInputs(DateTime dateTime);
    }
}
