using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO.Biometrics
{
    /// <summary>A job that the server hands to the network agent.</summary>
    public class BioManagePendingJob : Job
    {
        public override JobResult GenerateDefaultResult()
        {
            return new BioManagePendingJobResult();
        }
    }
}
