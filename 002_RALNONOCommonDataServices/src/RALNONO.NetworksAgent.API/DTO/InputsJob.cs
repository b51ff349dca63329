/*
 * Job message that applies a JobActionType to a list of inputs. It also carries flags for being a
 * descendant of an init job and for removal from an alarm zone, with that zone given as an
 * InputGroup. Its default result is an empty InputsJobResult.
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
    public class InputsJob : Job
    {
        public List<Input> Inputs { get; set; }

        public JobActionType JobActionType { get; set; }

        public bool IsDescendantOfInit { get; set; }

        public bool RemoveFromAZ { get; set; }

        public InputGroup AlarmZoneToRemoveFrom { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new InputsJobResult();
        }
    }
}
