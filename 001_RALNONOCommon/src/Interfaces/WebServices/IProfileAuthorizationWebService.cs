/*
 * Declares the WCF contract for Profiles_ScreensAuthorization records: insert, update and delete
 * each take a whole sequence and return one ServiceResponse for the call.
 */
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IProfileAuthorizationWebService
    {
        [OperationContract]
        ServiceResponse InsertAuthorizations(IEnumerable<Profiles_ScreensAuthorization> authorizations);

        [OperationContract]
        ServiceResponse UpdateAuthorizations(IEnumerable<Profiles_ScreensAuthorization> authorizations);

        [OperationContract]
        ServiceResponse DeleteAutherizations(IEnumerable<Profiles_ScreensAuthorization> authorizations);
    }
}
