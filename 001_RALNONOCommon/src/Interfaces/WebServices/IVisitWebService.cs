/*
 * Declares the WCF contract for visits: batch insert, update and delete of Visit arrays returning
 * a ServiceResponse, fetching one visit by UID, adding a default visit-visitor link for several
 * visits and one cardholder, and an update keyed on a set of cardholder UIDs.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IVisitWebService
    {
        [OperationContract]
        ServiceResponse InsertVisits(Visit[] visits);

        [OperationContract]
        ServiceResponse UpdateVisits(Visit[] visits);

        [OperationContract]
        ServiceResponse DeleteVisits(Visit[] visits);

        [OperationContract]
        Visit GetVisit(Guid uid);

        [OperationContract]
        void AddDefaultVisitVisitor(IEnumerable<Guid> visitUIDs, Guid cardholderUID);

        [OperationContract]
        ServiceResponse UpdateVisitCardholders(IEnumerable<Guid> cardholdersUid);
    }
}
