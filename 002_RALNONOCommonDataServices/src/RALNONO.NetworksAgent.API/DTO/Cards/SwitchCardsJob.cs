/*
 * Carries two Guid-keyed tuple lists and a FromBadgeRequest flag; SwitchCardsJobResult has a
 * CardsToSwitch of the same tuple type that starts empty, while the job's lists are null until
 * set.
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
    public class SwitchCardsJob : Job
    {
        public List<Tuple<Guid, List<Guid>, List<Guid>>> CardsToSwitch { get; set; }

        public List<Tuple<Guid, Guid, Guid>> CardsToReplace { get; set; }

        public bool FromBadgeRequest { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new SwitchCardsJobResult();
        }
    }
}
