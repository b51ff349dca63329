/*
 * Changes input state columns and alarm-zone links with raw SQL statements that run at once. They
 * bypass SaveChanges, so Input entities already tracked by the context keep their old values.
 */
using RALNONO.Common.Collective.Enums;
using System.Data.Entity.Migrations;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class InputRepository : RepositoryBase<Input>, IInputRepository
    {

        public int UpdateOmitState(Guid inputUID, GalaxyEnums.GalaxyOmitState state)
        {
            // Returns the number of rows updated, which is 0 when no input has that UID. The enum
            // is written as its byte value.
            return Context.Database.ExecuteSqlCommand("UPDATE [Inputs] SET [Omitted] = {0} WHERE [UID] = {1}", (byte)state, inputUID);
        }

        public int UpdatePhysicalState(Guid inputUID, GalaxyEnums.GalaxyInsideState state)
        {
            return Context.Database.ExecuteSqlCommand("UPDATE [Inputs] SET [PhysicalState] = {0} WHERE [UID] = {1}", (byte)state, inputUID);
        }

        public int UpdatePhysicalAnOmitState(Guid inputUID, GalaxyEnums.GalaxyInsideState openState, GalaxyEnums.GalaxyOmitState omitState)
        {
            // Sets both columns in a single statement, so they change together.
            return Context.Database.ExecuteSqlCommand("UPDATE [Inputs] SET [PhysicalState] = {0}, [Omitted] = {1} WHERE [UID] = {2}", (byte)openState, (byte)omitState, inputUID);
        }

        /// <summary>Takes the inputs out of the alarm zone.</summary>
        public void DeleteInputsConnectedToAlarmZone(Guid alarmZoneUID)
        {
            // The inputs themselves stay stored. Only their link to the zone is nulled.
            Context.Database.ExecuteSqlCommand("UPDATE [Inputs] SET [InputGroupUID] = NULL WHERE [InputGroupUID] = {0}", alarmZoneUID);
        }

        /// <summary>Clears the alarm state of every input, as of the given time.</summary>
        public void ConfirmAllInputs(DateTime dateTime)
        {
            // Only inputs that have an alarm state get the new LastEventDate. The others keep
            // theirs.
            Context.Database.ExecuteSqlCommand("UPDATE [Inputs] SET [AlarmState] = NULL, [LastEventDate] = {0} WHERE [AlarmState] IS NOT NULL", dateTime);
        }
    }
}
