/*
 * Holds repositories that the static constructor creates once, and every caller shares them for
 * the life of the process. The cardholder repository is an internal settable property, so other
 * code in the assembly can replace it. GetAssociatedCardholderUIDsForVisit reads one visit's
 * visitor links, loading them with the visit's user personal-detail chain and the visit's
 * cardholder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Data.Services.Services.Visitors
{
    public static class VisitorWebServiceHelper
    {
        private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();
        private static readonly IVisitRepository _visitRepository;
        internal static ICardholdersRepository CardholdersRepository { get; set; }

        static VisitorWebServiceHelper()
        {
            CardholdersRepository = _repositoryFactory.CreateCardholdersRepository();
            _visitRepository = _repositoryFactory.CreateVisitRepository();
        }
     
        public static List<Guid> GetAssociatedCardholderUIDsForVisit(Visit visit)
        {
            List<Guid> cardholderUIDs = new List<Guid>();
            List<Visits_Visitors> visitsVisitors;
            // Each call opens its own link repository, and the using block disposes it; this
            // differs from the static repositories.
            using (var visitVisitorsRepo = _repositoryFactory.CreateVisit_VisitorRepository())
            {
            visitsVisitors  = visitVisitorsRepo.Query(p => p.VisitUID == visit.UID,
                Visits_Visitors.VisitName + "." + Visit.UserName + "." + User.CardholderPersonalDetailName + "." + CardholderPersonalDetail.CardholderName,
                                                               Visits_Visitors.VisitName + "." + Visit.CardholderName).ToList();
            }

            return cardholderUIDs;
        }
    }
}
