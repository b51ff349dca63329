/*
 * Result of BioInitReaderJob; ErrorCode's BioErrorCode type comes in through the static using of
 * BioEnums, so it is named without its BioEnums prefix.
 */
using static RALNONO.Common.Collective.Enums.BioEnums;
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.Common.Data;
using RALNONO.Common.Collective.Enums;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO.Biometrics
{
    public class BioInitReaderJobResult : JobResult
    {
        public BioErrorCode ErrorCode { get; set; }

    }
}
