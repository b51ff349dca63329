/*
 * Result that NetworksJob.GenerateDefaultResult creates. It holds an update flag, a map from
 * network Guid to a boolean status, and a list of Network objects, and both collections start
 * empty.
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
    public class NetworkJobResult : JobResult
    {
        public bool IsAnUpdateJob { get; set; }

        public Dictionary<Guid, bool> NetworksStatus { get; set; } = new Dictionary<Guid, bool>();

        public List<Network> NextNetworks { get; set; } = new List<Network>();

    }
}
