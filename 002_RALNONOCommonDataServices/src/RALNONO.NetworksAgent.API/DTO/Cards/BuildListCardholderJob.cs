/*
 * Bundles many BuildCardholderJob instances into one job; the list starts empty, so Add can append
 * without a null check.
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
    public class BuildListCardholderJob : Job
    {
        public List<BuildCardholderJob> BuildCardholderJobs { get; set; } = new List<BuildCardholderJob>();

        public bool CheckAnyController { get; set; }

        /// <summary>
        /// AddRange throws ArgumentNullException when jobs is null; duplicates are kept, in the
        /// order given.
        /// </summary>
        public void Add(IEnumerable<BuildCardholderJob> jobs)
        {
            BuildCardholderJobs.AddRange(jobs);
        }

        public override JobResult GenerateDefaultResult()
        {
            return new BuildListCardholderJobResult();
        }
    }
}
