/*
 * Lists cardholders, card UIDs to delete and a RemoveCardholders flag; its result,
 * DeleteCardholderJobResult, keeps its own CardUIDsToDelete, created empty, whereas the job's is
 * null until set.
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
    public class DeleteCardholdersJob : Job
    {
        public IEnumerable<Cardholder> Cardholders { get; set; }

        public bool RemoveCardholders { get; set; }

        public List<Guid> CardUIDsToDelete { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new DeleteCardholderJobResult();
        }
    }
}
