/*
 * Declares the WCF contract for batch insert, update and delete of CardholderType entities; the
 * delete operation is named DeleteResponse.
 */
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface ITypeWebService
    {
        [OperationContract]
        ServiceResponse InsertTypes(IEnumerable<CardholderType> types);

        [OperationContract]
        ServiceResponse UpdateTypes(IEnumerable<CardholderType> types);

        [OperationContract]
        ServiceResponse DeleteResponse(IEnumerable<CardholderType> types);
    }
}
