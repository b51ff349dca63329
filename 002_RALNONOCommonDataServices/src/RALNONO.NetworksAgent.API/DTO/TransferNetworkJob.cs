/*
 * Job message that carries a new Network to the network agent, with flags for clearing
 * controllers, changing the network type and deactivating controllers. Its default result is an
 * empty TransferNetworkJobResult.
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
    public class TransferNetworkJob : Job
    {
        public Network NewNetwork { get; set; }

        public bool ClearControllers { get; set; }

        public bool ChangeNetworkType { get; set; }

        public bool DeactivateControllers { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new TransferNetworkJobResult();
        }
    }
}
