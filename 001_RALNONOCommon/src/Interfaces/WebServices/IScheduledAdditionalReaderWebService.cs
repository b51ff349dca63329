/*
 * Declares the WCF contract for ScheduledAdditionalReader records. It offers plain and FromApi
 * versions of insert, update and delete, plus a Save operation, and each one works on a batch and
 * returns a ServiceResponse.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IScheduledAdditionalReaderWebService
    {
        [OperationContract]
        ServiceResponse InsertScheduledReaders(IEnumerable<ScheduledAdditionalReader> additionalReaders);

        [OperationContract]
        ServiceResponse UpdateScheduledReaders(IEnumerable<ScheduledAdditionalReader> additionalReaders, bool forceDownload = false);

        [OperationContract]
        ServiceResponse DeleteScheduledReaders(IEnumerable<ScheduledAdditionalReader> additionalReaders);

        /// <summary>
        /// Has no [OperationContract], so it is a member of the C# interface but is not exposed as
        /// a service operation; only code holding the implementation can call it.
        /// </summary>
        void CompleteScheduledOperation(ScheduleManagerTriggerData scheduleManagerTriggerData);

        [OperationContract]
        ServiceResponse SaveScheduledReaders(IEnumerable<ScheduledAdditionalReader> additionalReaders, bool forceDownload = false);

        /// <summary>
        /// The FromApi versions take IList instead of IEnumerable, so callers pass a list they have
        /// already built.
        /// </summary>
        [OperationContract]
        ServiceResponse UpdateScheduledAdditionalReadersFromApi(IList<ScheduledAdditionalReader> additionalReaders, bool forceDownload = false);

        [OperationContract]
        ServiceResponse InsertScheduledAdditionalReadersFromApi(IList<ScheduledAdditionalReader> additionalReaders, bool forceDownload = false);

        [OperationContract]
        ServiceResponse DeleteScheduledAdditionalReadersFromApi(IList<ScheduledAdditionalReader> additionalReaders);

        [OperationContract]
        List<ScheduledAdditionalReader> GetScheduledAdditionalReadersForCardholder(Guid cardholderUID);
    }
}
