/*
 * Declares the WCF contract for the records that link visits to visitors: fetching, inserting and
 * updating them, mapping them to cardholder UIDs, and querying the visits of cardholders.
 */
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    [ServiceContract]
    public interface IVisitVisitorWebService
    {
        [OperationContract] Visits_Visitors GetLastNotEndedVisitByCardholderUID(Guid cardholderUID);

        [OperationContract]
        ServiceResponse UpdateVisitVisitors(IEnumerable<Visits_Visitors> visitsVisitors, bool forceDownload = false);

        [OperationContract]
        ServiceResponse InsertVisitVisitors(Visits_Visitors[] visitVisitors);

        [OperationContract]
        List<Guid> GetCardholderUidsFromVisitors(List<Guid> visitVisitorUIDs);

        /// <summary>
        /// Takes both the new and the old link UIDs plus the cardholder and the old start date, and
        /// returns a Visits_Visitors record rather than a flag.
        /// </summary>
        [OperationContract]
        Visits_Visitors GetNewerVisitVisitorIfExists(Guid newVisitVisitorUID, Guid oldVisitVisitorUID, Guid cardholderUID, DateTime oldStartDate);

        [OperationContract]
        Visits_Visitors GetVisitVisitor(Guid uid);

        [OperationContract]
        bool VisitorHasAnyVisit(Guid cardholderUID);

        /// <summary>
        /// Results come back as tuples of three strings and a DateTime per entry, not as entities.
        /// </summary>
        [OperationContract]
        IList<Tuple<string, string, string, DateTime>> GetCardholdersOfStartedVisits(List<Cardholder> cardholders);
    }
}
