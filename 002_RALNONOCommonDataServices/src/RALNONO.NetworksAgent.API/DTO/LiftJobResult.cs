/*
 * Result of a LiftJob; it carries back the lag UID and the local and network reflex UIDs to
 * delete.
 */
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.Common.Data;
using RALNONO.Common.Collective.Enums;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO
{
    public class LiftJobResult : JobResult
    {
        public Guid? LagUIDToManage { get; set; }

        /// <summary>
        /// Both lists start empty; JobConstructor calls ToList and Count on them, and both would
        /// throw if a list were set to null.
        /// </summary>
        public List<Guid> ReflexesToDeleteUIDs { get; set; } = new List<Guid>();

        public List<Guid> NetworkReflexesToDeleteUIDs { get; set; } = new List<Guid>();

    }
}
