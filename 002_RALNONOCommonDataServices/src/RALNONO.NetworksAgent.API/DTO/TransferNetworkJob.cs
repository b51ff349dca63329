using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO
{
    /// <summary>A job that the server hands to the network agent.</summary>
    public class TransferNetworkJob : Job
    {
        public override JobResult GenerateDefaultResult()
        {
            return new TransferNetworkJobResult();
        }
    }
}
