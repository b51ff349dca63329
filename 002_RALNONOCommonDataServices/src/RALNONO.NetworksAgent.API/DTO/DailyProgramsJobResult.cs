/*
 * Empty JobResult subtype returned by DailyProgramsJob.GenerateDefaultResult.
 */
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO
{
    public class DailyProgramsJobResult : JobResult
    {
    }
}
