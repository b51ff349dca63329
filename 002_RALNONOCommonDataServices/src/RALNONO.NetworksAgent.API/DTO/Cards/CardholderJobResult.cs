/*
 * Shared result type: CardholdersJob, InitCardholderJob and UpdateCardholdersJob all return it.
 * Its dictionary starts empty and maps a Guid to a CardholderJobStatus.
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
    public class CardholderJobResult : JobResult
    {
        public Dictionary<Guid, CardholderJobStatus> FailedCardholderJobStatuses { get; set; } = new Dictionary<Guid, CardholderJobStatus>();

    }
}
