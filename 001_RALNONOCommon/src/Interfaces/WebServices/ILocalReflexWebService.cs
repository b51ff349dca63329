/*
 * WCF contract for local reflexes: batch insert, delete and update, a check of whether a parent
 * can take a new element, an input validity check for a set of reflexes, and a count per
 * controller.
 */
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface ILocalReflexWebService : ICompleteDeleteOperation
    {
        [OperationContract]
        ServiceResponse InsertLocalReflexes(IEnumerable<LocalReflex> localReflexs);

        [OperationContract]
        ServiceResponse DeleteLocalReflexes(IEnumerable<LocalReflex> localReflexs);

        [OperationContract]
        ServiceResponse UpdateLocalReflexes(IEnumerable<LocalReflex> localReflexs, bool forceDownload = false);

        /// <summary>
        /// The response argument is passed by value, so changes the service makes to it do not
        /// reach the caller; read the returned ServiceResponse instead.
        /// </summary>
        [OperationContract]
        ServiceResponse CanAddNewElement(Guid parentUID, ServiceResponse response);

        [OperationContract]
        bool IsInputValidForLocalReflexes(IEnumerable<LocalReflex> localReflexes);

        [OperationContract]
        int GetLocalReflexesCount(Guid controllerUID);
    }
}
