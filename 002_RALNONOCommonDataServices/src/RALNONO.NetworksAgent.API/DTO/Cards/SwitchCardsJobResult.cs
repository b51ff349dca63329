/*
 * Result of SwitchCardsJob; CardsToSwitch uses the job's tuple type, a Guid and two Guid lists,
 * and is created empty with the result.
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
    public class SwitchCardsJobResult : JobResult
    {
        public List<Tuple<Guid, List<Guid>, List<Guid>>> CardsToSwitch { get; set; } = new List<Tuple<Guid, List<Guid>, List<Guid>>>();

    }
}
