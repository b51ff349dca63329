/*
 * Result of DeleteCardholdersJob; every list starts empty and FromDeleteCardJob defaults to false.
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
    public class DeleteCardholderJobResult : JobResult
    {
        public bool FromDeleteCardJob { get; set; }

        public List<Guid> CardholderUIDs { get; set; } = new List<Guid>();

        public List<Guid> CardUIDsToDelete { get; set; } = new List<Guid>();

        /// <summary>
        /// Item1 and Item2 are both Guids, so filling and reading code must keep their order the
        /// same.
        /// </summary>
        public List<Tuple<Guid, Guid, DeleteJobStatus>> ControllersCardsStatus { get; set; } = new List<Tuple<Guid, Guid, DeleteJobStatus>>();

    }
}
