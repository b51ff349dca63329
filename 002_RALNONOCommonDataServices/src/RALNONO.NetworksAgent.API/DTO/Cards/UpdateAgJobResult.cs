/*
 * Result of UpdateAgJob; its single AccessGroupToDisplay mirrors the job's property of the same
 * name and is null until set.
 */
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.Common.Data;
using RALNONO.Common.Collective.Enums;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO.Cards
{
    public class UpdateAgJobResult : JobResult
    {
        public AccessGroup AccessGroupToDisplay { get; set; }

    }
}
