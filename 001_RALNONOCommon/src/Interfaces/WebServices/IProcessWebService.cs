/*
 * Declares the WCF contract for processes, typed as GR_ActionsGroup: delete by a list of UIDs,
 * fetch one by UID, and batch insert and update that each return a ServiceResponse.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IProcessWebService
    {
        [OperationContract]
        ServiceResponse DeleteProcesses(List<Guid> entities);

        [OperationContract]
        GR_ActionsGroup GetProcessByUID(Guid uid);

        [OperationContract]
        ServiceResponse InsertProcesses(IEnumerable<GR_ActionsGroup> entities);

        [OperationContract]
        ServiceResponse UpdateProcesses(IEnumerable<GR_ActionsGroup> entities);
    }
}
