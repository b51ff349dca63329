/*
 * Declares the WCF contract for batch insert, update and delete of Profile entities, with one
 * ServiceResponse returned per call.
 */
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IProfileWebService
    {
        [OperationContract]
        ServiceResponse InsertProfiles(IEnumerable<Profile> profiles);

        [OperationContract]
        ServiceResponse UpdateProfiles(IEnumerable<Profile> profiles);

        [OperationContract]
        ServiceResponse DeleteProfiles(IEnumerable<Profile> profiles);
    }
}
