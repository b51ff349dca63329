/*
 * Generic base for entity web services restricted to types with a name and UID. It adds two
 * helpers that start an action task for entities and send one job or several jobs.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;

namespace RALNONO.Common.Interfaces.WebServices
{
    public interface IBaseWebService<T>: ILiteBaseWebService, IWithServiceResponse where T : IEntityWithNameAndUID
    {
        /// <summary>
        /// Returns bool. The optional callback takes a Guid, the entities as named items and the
        /// task type, and returns an int. Its name suggests it is used when no NM is available.
        /// </summary>
        bool StartTaskForEntitiesAndSendJob(Job job, ActionTaskType type, IEnumerable<T> entities, string param1 = "", Func<Guid, IEnumerable<IEntityWithName>, ActionTaskType, int> callbackFunctionIfNoNM = null);
        bool StartTaskForEntitiesAndSendJobs(IEnumerable<Job> jobs, ActionTaskType type, IEnumerable<T> entities, string param1 = "", Func<Guid, IEnumerable<IEntityWithName>, ActionTaskType, int> callbackFunctionIfNoNM = null);
    }
}
