/*
 * WCF service contract with a single operation that deletes a batch of access group units and
 * reports the outcome as a ServiceResponse.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IAccessGroupUnitWebService
    {
        #region one parameter, no Job

        [OperationContract]
        ServiceResponse DeleteUnits(IEnumerable<AccessGroupUnit> accessGroupUnits);

        #endregion one parameter, no Job
    }
}
