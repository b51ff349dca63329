/*
 * Carries cardholders with the flags InsertOnly, FromGroup and DeleteCardLowTable, detached Guids,
 * the UIDs of earlier jobs and biometric info; it returns the shared CardholderJobResult.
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
    public class UpdateCardholdersJob : Job
    {
        /// <summary>
        /// IEnumerable, so a lazily built sequence is evaluated again on each pass over it.
        /// </summary>
        public IEnumerable<Cardholder> Cardholders { get; set; }

        public bool DeleteCardLowTable { get; set; }

        public List<Guid> Detached { get; set; }

        public List<Guid> PreviousJobsUIDs { get; set; }

        public BioInfoForJobs BioInfo { get; set; }

        public bool InsertOnly { get; set; }

        public bool FromGroup { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new CardholderJobResult();
        }
    }
}
