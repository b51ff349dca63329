/*
 * Job message that applies a JobActionType to readers. It also carries access group UIDs, the UIDs
 * of readers whose function changed, serial numbers for a reader and a child reader to clear, and
 * a BioReaderInitMode. Its default result is a ReaderJobResult.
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
    public class ReadersJob : Job
    {
        public IList<Reader> Readers { get; set; }

        public JobActionType JobActionType { get; set; }

        public List<Guid> AccessGroupUIDs { get; set; }

        public List<Guid> ReaderUidsWithFunctionChanged { get; set; }

        public string SerialNumberReaderToClear { get; set; }

        public string ChildSerialNumberReaderToClear { get; set; }

        public BioEnums.BioReaderInitMode SendBioReaderInit { get; set; }

        /// <summary>
        /// Only this dictionary starts non-null; Readers, AccessGroupUIDs,
        /// ReaderUidsWithFunctionChanged and both serial strings stay null unless the sender sets
        /// them.
        /// </summary>
        public Dictionary<Guid, bool> RefreshReaderDictionary { get; set; } = new Dictionary<Guid, bool>();

        public override JobResult GenerateDefaultResult()
        {
            return new ReaderJobResult();
        }
    }
}
