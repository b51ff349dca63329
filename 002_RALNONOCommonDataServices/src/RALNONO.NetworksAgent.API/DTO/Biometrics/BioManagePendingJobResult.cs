/*
 * Empty JobResult subtype returned by BioManagePendingJob.GenerateDefaultResult.
 */
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO.Biometrics
{
    public class BioManagePendingJobResult : JobResult
    {
    }
}
