/*
 * Empty JobResult subtype returned by MagProgramJob.GenerateDefaultResult.
 */
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO.Cards
{
    public class MagProgramJobResult : JobResult
    {
    }
}
