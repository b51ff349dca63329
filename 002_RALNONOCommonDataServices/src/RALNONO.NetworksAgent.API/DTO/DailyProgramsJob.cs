using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO
{
    /// <summary>A job that the server hands to the network agent.</summary>
    public class DailyProgramsJob : Job
    {
        public List<DailyProgram> DailyPrograms { get; set; }

        public List<Controller> Controllers { get; set; }

        public JobActionType JobActionType { get; set; }

        public override JobResult GenerateDefaultResult()
        {
            return new DailyProgramsJobResult();
        }
    }
}
