/*
 * Names one reader by ReaderUID with a ConnectTime; GenerateDefaultResult returns a new
 * BioManagePendingJobResult, which adds nothing, so this job's result holds only what JobResult
 * itself carries.
 */
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.Common.Data;
using RALNONO.Common.Collective.Enums;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO.Biometrics
{
    /// <summary>A job that the server hands to the network agent.</summary>
    public class BioManagePendingJob : Job
    {
        public Guid ReaderUID { get; set; }

        public DateTime ConnectTime { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new BioManagePendingJobResult();
        }
    }
}
