using RALNONO.Common.Entities;
using RALNONO.NetworksAgent.API.DTO;

namespace RALNONO.NetworksAgent.API.DTO.Cards
{
    /// <summary>A job that the server hands to the network agent.</summary>
    public class BuildCardholderJob : Job
    {
        public override JobResult GenerateDefaultResult()
        {
            return new BuildCardholderResult();
        }
    }
}
