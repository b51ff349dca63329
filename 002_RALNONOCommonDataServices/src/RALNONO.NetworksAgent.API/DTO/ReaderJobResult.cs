/*
 * Result of a ReadersJob. It holds access group UIDs, a Guid-keyed boolean refresh map, and a
 * Guid-keyed map of BioErrorCode values, and all three collections start empty rather than null.
 */
using static RALNONO.Common.Collective.Enums.BioEnums;
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.Common.Data;
using RALNONO.Common.Collective.Enums;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO
{
    public class ReaderJobResult : JobResult
    {
        public List<Guid> AccessGroupUIDs { get; set; } = new List<Guid>();

        public Dictionary<Guid, bool> RefreshReaderDictionary { get; set; } = new Dictionary<Guid, bool>();

        public Dictionary<Guid, BioErrorCode> BioReaderErrorCodes { get; set; } = new Dictionary<Guid, BioErrorCode>();

    }
}
