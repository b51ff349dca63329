/*
 * Pairs a Site with a Baudrate; (int)SiteBaudrate is the speed itself, so Baud19200 gives 19200,
 * and an unset property holds 0, which names no member. The result type adds nothing.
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
    public class ChangeSiteBaudeRateJob : Job
    {
        public Baudrate SiteBaudrate { get; set; }

        public Site SiteToChange { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new ChangeSiteBaudeRateJobResult();
        }
    }
}
