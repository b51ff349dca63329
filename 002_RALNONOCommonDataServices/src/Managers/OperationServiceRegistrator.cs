/*
 * Binds the shared job-result registration to service-operation completion data and its completion
 * trigger.
 */
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Triggers;

namespace RALNONO.Common.Data.Services.Managers
{
    public class OperationServiceRegistrator : JobResultRegistrator<CompleteServiceOperationTriggerData, CompleteSystemOperationTrigger>
    {
    }
}
