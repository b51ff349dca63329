/*
 * WCF contract exposing one operation: deleting lift access group units by UID, reported through a
 * ServiceResponse.
 */
using RALNONO.Common.Collective.Services;
using System;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface ILiftAccessGroupUnitWebService
    {
        [OperationContract]
        ServiceResponse DeleteUnits(Guid[] unitsUid);
    }
}
