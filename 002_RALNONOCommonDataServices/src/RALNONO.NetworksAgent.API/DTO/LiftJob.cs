/*
 * Job message for lift handling. It carries a JobActionType, an optional lag UID, and four lists
 * of reflex UIDs: local and network reflexes to download, and local and network reflexes to
 * delete. Two flags control deleting the network reflex after the job and deleting tables inside
 * it. Its default result is a LiftJobResult.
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
    /// <summary>A job that the server hands to the network agent.</summary>
    public class LiftJob : Job
    {
        public JobActionType JobActionType { get; set; }

        public Guid? LagUIDToManage { get; set; }

        /// <summary>
        /// All four UID lists start empty rather than null, so a job built without setting them can
        /// still be enumerated and counted.
        /// </summary>
        public List<Guid> ReflexesToDownloadUIDs { get; set; } = new List<Guid>();

        public List<Guid> NetworkReflexesToDownloadUIDs { get; set; } = new List<Guid>();

        public List<Guid> ReflexesToDeleteUIDs { get; set; } = new List<Guid>();

        public List<Guid> NetworkReflexesToDeleteUIDs { get; set; } = new List<Guid>();

        public bool DeleteNetworkReflexAfterJob { get; set; }

        public bool DeleteTablesInJob { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new LiftJobResult();
        }
    }
}
