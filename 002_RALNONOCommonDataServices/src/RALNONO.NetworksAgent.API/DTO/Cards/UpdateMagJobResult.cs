/*
 * Result of UpdateMagJob. The two Guid lists start empty, the two AccessGroup lists start null,
 * and DatabaseUpdateOK is false until set, so an unfilled result reads as not updated.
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
    public class UpdateMagJobResult : JobResult
    {
        public List<AccessGroup> AccessGroupsToDelete { get; set; }

        public List<AccessGroup> AccessGroupsThatWereModified { get; set; }

        public List<Guid> AccessGroupUIDsThatNeedRefresh { get; set; } = new List<Guid>();

        public bool DatabaseUpdateOK { get; set; }

        public List<Guid> MagUidList { get; set; } = new List<Guid>();

    }
}
