/*
 * Declares the WCF contract for ScheduledMAG records, with plain and FromApi versions of insert,
 * update and delete plus SaveScheduledMags, each returning a ServiceResponse.
 */
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IScheduledMagWebService
    {
        /// <summary>
        /// Has no [OperationContract], so it is reachable only through the implementing object and
        /// not through a WCF proxy.
        /// </summary>
        void CompleteScheduledOperation(ScheduleManagerTriggerData scheduleManagerTriggerData);

        [OperationContract]
        ServiceResponse DeleteScheduledMags(IEnumerable<ScheduledMAG> scheduledMags);

        [OperationContract]
        ServiceResponse InsertScheduledMags(IEnumerable<ScheduledMAG> scheduledMags);

        /// <summary>
        /// Save and the FromApi insert and update take IList, while the other batch operations,
        /// including DeleteScheduledMagsFromApi, take IEnumerable.
        /// </summary>
        [OperationContract]
        ServiceResponse SaveScheduledMags(IList<ScheduledMAG> additionalMags, bool forceDownload = false);

        [OperationContract]
        ServiceResponse UpdateScheduledMags(IEnumerable<ScheduledMAG> scheduledMags, bool forceDownload = false);

        [OperationContract]
        ServiceResponse UpdateScheduledMagsFromApi(IList<ScheduledMAG> additionalMags, bool forceDownload = false);

        [OperationContract]
        ServiceResponse InsertScheduledMagsFromApi(IList<ScheduledMAG> additionalMags, bool forceDownload = false);

        [OperationContract]
        ServiceResponse DeleteScheduledMagsFromApi(IEnumerable<ScheduledMAG> scheduledMags);
    }
}
