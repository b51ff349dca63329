/*
 * Describes cardholders both as objects and as UIDs, the controllers involved, two deletion flags
 * and biometric info; GenerateDefaultResult pairs it with BuildCardholderResult, which repeats
 * DetachedCardUIDs and ReaderThatWasDeleted.
 */
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.Common.Data;
using RALNONO.Common.Collective.Enums;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.NetworksAgent.API.DTO;

namespace RALNONO.NetworksAgent.API.DTO.Cards
{
    /// <summary>A job that the server hands to the network agent.</summary>
    public class BuildCardholderJob : Job
    {
        /// <summary>
        /// Typed IEnumerable rather than List, so it may hold a lazy query that runs again on each
        /// enumeration.
        /// </summary>
        public IEnumerable<Cardholder> Cardholders { get; set; }

        public List<Guid> CardholderUIDs { get; set; }

        public List<Controller> Controllers { get; set; }

        public bool DeleteLowTable { get; set; }

        public bool DeleteOnlyIfMandatory { get; set; }

        public BioInfoForJobs BioInfo { get; set; }

        public List<Guid> DetachedCardUIDs { get; set; }

        public Reader ReaderThatWasDeleted { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new BuildCardholderResult();
        }
    }
}
