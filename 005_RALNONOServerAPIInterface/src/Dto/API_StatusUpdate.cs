/*
 * Carries one status snapshot: its time, a message, an interval, and counts of recent access
 * events, alarms and disconnected controllers. It has no Table attribute.
 */
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using RALNONO.Server.API.Interface.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNONO.Server.API.Interface.Dto
{
    public class API_StatusUpdate
    {
        public DateTime DateTime { get; set; }

        public string Message { get; set; }

        public int LastAccessEvents { get; set; }

        public int LastAlarms { get; set; }

        public int Interval { get; set; }

        public int DisconnectedControllers { get; set; }

    }
}
