/*
 * Names the controllers to activate by UID, with two bool switches, GetPastEvents and
 * MakeFullInit, both false unless set; GenerateDefaultResult pairs the job with a new
 * ActivationControllerJobResult.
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
    public class ActivationControllerJob : Job
    {
        public List<Guid> ControllersUIDs { get; set; }

        public bool GetPastEvents { get; set; }

        public bool MakeFullInit { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new ActivationControllerJobResult();
        }
    }
}
