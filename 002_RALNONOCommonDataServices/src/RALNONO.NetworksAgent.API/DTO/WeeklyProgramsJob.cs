/*
 * Job message that applies a JobActionType to weekly programs across a list of controllers, with a
 * flag that marks event weekly programs. Its default result is an empty WeeklyProgramsJobResult.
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
    public class WeeklyProgramsJob : Job
    {
        public List<WeeklyProgram> WeeklyPrograms { get; set; }

        public List<Controller> Controllers { get; set; }

        public JobActionType JobActionType { get; set; }

        public bool IsEventWeeklyProgram { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new WeeklyProgramsJobResult();
        }
    }
}
