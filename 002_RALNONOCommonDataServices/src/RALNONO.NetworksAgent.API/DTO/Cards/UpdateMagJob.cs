/*
 * Lists SecurityGroup objects as Mags, plus the access groups modified and to remove;
 * GenerateDefaultResult returns UpdateMagJobResult, which repeats AccessGroupsThatWereModified and
 * names its removal list AccessGroupsToDelete.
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
    public class UpdateMagJob : Job
    {
        public List<SecurityGroup> Mags { get; set; }

        public List<AccessGroup> AccessGroupsThatWereModified { get; set; }

        public List<AccessGroup> AccessGroupsToRemove { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new UpdateMagJobResult();
        }
    }
}
