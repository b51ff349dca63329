/*
 * Names a MagAgUID and carries a LiftJob list that is empty from construction, so callers can add
 * to it directly; GenerateDefaultResult returns a new DownloadMagJobResult holding one
 * AccessGroup.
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
    /// <summary>A job that the server hands to the network agent.</summary>
    public class DownloadMagJob : Job
    {
        public Guid MagAgUID { get; set; }

        public List<LiftJob> LiftJobs { get; set; } = new List<LiftJob>();

        public override JobResult GenerateDefaultResult()
        {
            return new DownloadMagJobResult();
        }
    }
}
